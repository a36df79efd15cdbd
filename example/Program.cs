/*
 * Runs each meta kind through its proxy against a temporary SQLite file and prints what happens.
 * Two project types are saved first. Each kind then gets a batch add, followed by a rename and a
 * delete, and each change message is echoed as it is raised. Next the program compares LoadAll
 * with and without soft-deleted metas, shows a taken name being refused, and links a new project
 * meta to one project type. Every service call runs inside db.Run, which binds the session that
 * the DAOs use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELDEBEX.ServerCluster.Core;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;
using Spring.Data.NHibernate.Generic.Support;
using Stubs;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            // The same file is used on each run, but the database constructor drops and recreates
            // the schema, so earlier runs leave nothing behind.
            var path = Path.Combine(Path.GetTempPath(), "peldebex-metadata-example.db");
            Console.WriteLine("Database: " + path);
            var db = new SqliteDatabase(path, typeof(EntityMeta).Assembly);
            // build is kept in a variable so that its Id can be read after the save and attached
            // to Budget further down.
            var build = new ProjectMetaType { Name = "Build" };
            db.Run(() =>
            {
                db.SessionFactory.GetCurrentSession().Save(build);
                db.SessionFactory.GetCurrentSession().Save(new ProjectMetaType { Name = "Design" });
            });

            // Every DAO shares db's session factory, so its session is the one db.Run binds; DAO
            // and service calls therefore work only inside Run.
            T Dao<T>() where T : HibernateDaoSupport, new() => new T { SessionFactory = db.SessionFactory };
            var extension = new PrintingExtensionFactory();
            // The permission service is null; ObjectMessageService's constructor does not use its
            // argument.
            var companyMessages = new CompanyMetaMessageService(null);
            var company = new CompanyMetaServiceProxy(new CompanyMetaService(Dao<CompanyMetaDao>(), extension), companyMessages);
            var contactMessages = new ContactMetaMessageService(null);
            var contact = new ContactMetaServiceProxy(new ContactMetaService(Dao<ContactMetaDao>(), extension), contactMessages);
            var opportunityMessages = new OpportunityMetaMessageService(null);
            var opportunity = new OpportunityMetaServiceProxy(new OpportunityMetaService(Dao<OpportunityMetaDao>(), extension), opportunityMessages);
            var projectMessages = new ProjectMetaMessageService(null);
            var project = new ProjectMetaServiceProxy(new ProjectMetaService(Dao<ProjectMetaDao>(), extension,
                Dao<ProjectTypeToMetaDao>(), Dao<ProjectMetaTypeDao>()), projectMessages);
            var taskMessages = new TaskMetaMessageService(null);
            var task = new TaskMetaServiceProxy(new TaskMetaService(Dao<TaskMetaDao>(), extension), taskMessages);

            // Each Change call subscribes a printer to that kind's own message service, so every
            // message line printed during a step comes from the kind being changed.
            Change(db, company, companyMessages);
            Change(db, contact, contactMessages);
            Change(db, opportunity, opportunityMessages);
            Change(db, project, projectMessages);
            Change(db, task, taskMessages);

            // After Change, Area is live and Rank is soft-deleted. LoadAll(false) prints "Area
            // (Size)", while LoadAll(true) prints "Area (Size), Rank (Rank, deleted)".
            Console.WriteLine("CompanyMeta LoadAll(false): " + Show(db.Run(() => company.LoadAll(false))));
            Console.WriteLine("CompanyMeta LoadAll(true): " + Show(db.Run(() => company.LoadAll(true))));
            try
            {
                // A company meta is already named Area, so Update throws ArgumentException. Run
                // never reaches Commit, so nothing is stored, and the catch lets the example go
                // on.
                db.Run(() => company.Update(new UpdateBag<CompanyMeta> { AddList = { new CompanyMeta { Name = "Area", ColumnName = "Area" } } }));
            }
            catch (ArgumentException e)
            {
                Console.WriteLine("CompanyMeta Area again, refused: " + e.Message);
            }

            Console.WriteLine("ProjectMeta: add Budget for project type Build");
            var budget = new ProjectMeta { Name = "Budget", ColumnName = "Budget" };
            // Only the Id has to match a saved project type; the tests show that types with
            // unknown Ids are dropped from the links.
            budget.MetaTypes.Add(new MetaType { Id = build.Id, Name = build.Name });
            db.Run(() => project.Update(new UpdateBag<ProjectMeta> { AddList = { budget } }));
            // Area from Change has no project types and prints an empty list, while Budget prints
            // Build.
            foreach (var meta in db.Run(() => project.LoadAll()))
            {
                Console.WriteLine("  {0}: project types {1}", meta.Name, String.Join(", ", meta.MetaTypes.Select(t => t.Name)));
            }
        }

        /// <summary>
        /// Makes two Update calls per kind. The first adds Size and Rank; the second renames Size
        /// to Area with its column kept as Size and deletes Rank.
        /// </summary>
        private static void Change<T>(SqliteDatabase db, IMetaService<T> proxy, ObjectMessageService messages) where T : EntityMeta, new()
        {
            // The tests expect one Changed message per Update call, not one per item, so each kind
            // prints two message lines here.
            messages.Changed += type => Console.WriteLine("  message: " + type);
            Console.WriteLine(typeof(T).Name + ": add Size and Rank");
            var added = db.Run(() => proxy.Update(new UpdateBag<T>
            {
                AddList = { new T { Name = "Size", ColumnName = "Size" }, new T { Name = "Rank", ColumnName = "Rank" } }
            }));
            Console.WriteLine("  now: " + Show(added.Items));
            Console.WriteLine(typeof(T).Name + ": rename Size to Area, delete Rank");
            // Single throws unless the first Update's Items holds exactly one meta named Size and
            // exactly one named Rank.
            var changes = new UpdateBag<T>
            {
                UpdateList = { new T { Id = added.Items.Single(m => m.Name == "Size").Id, Name = "Area", ColumnName = "Size" } },
                DeleteList = { added.Items.Single(m => m.Name == "Rank") }
            };
            Console.WriteLine("  now: " + Show(db.Run(() => proxy.Update(changes)).Items));
        }

        private static string Show(IEnumerable<EntityMeta> metas)
        {
            // Sorting by name keeps the output independent of load order; deleted metas get a
            // marker, for example "Rank (Rank, deleted)".
            return String.Join(", ", metas.OrderBy(m => m.Name).Select(m => m.Name + " (" + m.ColumnName + (m.IsDeleted ? ", deleted)" : ")")));
        }
    }
}
