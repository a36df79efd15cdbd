/*
 * Generic NHibernate DAO whose every call goes through the factory's current session, so it must
 * run while a session is bound. Save and Update return the argument itself, while Merge returns
 * the persistent instance that NHibernate gives back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Linq;
using Spring.Data.NHibernate.Generic.Support;

namespace PELDEBEX.ServerCluster.Object
{
    public class ObjectDao<T> : HibernateDaoSupport, IObjectDao<T> where T : class
    {
        public virtual T Get(Guid id)
        {
            return Session.Get<T>(id);
        }

        public virtual IList<T> LoadAll()
        {
            return Session.Query<T>().ToList();
        }

        public virtual T Save(T obj)
        {
            Session.Save(obj);
            return obj;
        }

        public virtual T Update(T obj)
        {
            Session.Update(obj);
            return obj;
        }

        public virtual T Merge(T obj)
        {
            // Merge copies the state of obj onto a persistent instance and returns that instance,
            // which may be a different object from obj.
            return Session.Merge(obj);
        }
    }
}
