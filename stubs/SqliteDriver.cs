// Stand-in for the server's database driver: NHibernate over Microsoft.Data.Sqlite.
using NHibernate.Driver;

namespace Stubs
{
    public class SqliteDriver : ReflectionBasedDriver
    {
        public SqliteDriver()
            : base("Microsoft.Data.Sqlite", "Microsoft.Data.Sqlite.SqliteConnection", "Microsoft.Data.Sqlite.SqliteCommand")
        {
        }

        public override bool UseNamedPrefixInSql => true;

        public override bool UseNamedPrefixInParameter => true;

        public override string NamedPrefix => "@";
    }
}
