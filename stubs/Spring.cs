// Stand-in for Spring.NET (not served by any registry here): only the members this library calls.
// The server's Spring configuration wires the DAOs and opens a session and transaction around
// each [Transaction] call; here the caller does that itself.
using System;
using System.Data;
using NHibernate;

namespace Spring.Transaction.Interceptor
{
    [AttributeUsage(AttributeTargets.Method)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute()
        {
        }

        /// <summary>
        /// The isolation level is ignored here; Spring's attribute keeps it.
        /// </summary>
        public TransactionAttribute(IsolationLevel isolationLevel)
        {
        }

        public bool ReadOnly { get; set; }
    }
}

namespace Spring.Data.NHibernate.Generic.Support
{
    public abstract class HibernateDaoSupport
    {
        public ISessionFactory SessionFactory { get; set; }

        protected ISession Session => SessionFactory.GetCurrentSession();
    }
}
