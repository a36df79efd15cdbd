// Stand-in for the server's database: an SQLite file with the schema built from the mapping,
// and the session and transaction that the server's Spring [Transaction] opens around a call.
using System;
using System.Reflection;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Context;
using NHibernate.Dialect;
using NHibernate.Tool.hbm2ddl;

namespace Stubs
{
    public class SqliteDatabase
    {
        public SqliteDatabase(string path, Assembly mappingAssembly)
        {
            var configuration = new Configuration().DataBaseIntegration(db =>
            {
                db.Dialect<SQLiteDialect>();
                db.Driver<SqliteDriver>();
                db.ConnectionString = "Data Source=" + path;
                db.KeywordsAutoImport = Hbm2DDLKeyWords.None;
            });
            configuration.CurrentSessionContext<ThreadStaticSessionContext>();
            configuration.AddAssembly(mappingAssembly);
            new SchemaExport(configuration).Create(false, true);
            SessionFactory = configuration.BuildSessionFactory();
        }

        public ISessionFactory SessionFactory { get; }

        public T Run<T>(Func<T> call)
        {
            using (var session = SessionFactory.OpenSession())
            using (var transaction = session.BeginTransaction())
            {
                CurrentSessionContext.Bind(session);
                try
                {
                    var result = call();
                    transaction.Commit();
                    return result;
                }
                finally
                {
                    CurrentSessionContext.Unbind(SessionFactory);
                }
            }
        }

        public void Run(Action call)
        {
            Run(() =>
            {
                call();
                return true;
            });
        }
    }
}
