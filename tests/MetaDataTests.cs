/*
 * xUnit tests that run the meta services, proxies and DAOs against a fresh SQLite file. Every call
 * goes through m_db.Run, which binds a session and commits only if the call returns. DAOs come
 * from Dao<T>, so they use the session that Run binds. Assertions read rows back with Rows and
 * compare the column names last passed to the extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NHibernate.Linq;
using PELDEBEX.MetaData.Data.Properties;
using PELDEBEX.ServerCluster.Core;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;
using Spring.Data.NHibernate.Generic.Support;
using Stubs;
using Xunit;

namespace Tests
{
    public class MetaDataTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own file with empty
        /// tables.
        /// </summary>
        private readonly SqliteDatabase m_db = new SqliteDatabase(
            Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db"), typeof(EntityMeta).Assembly);
        /// <summary>
        /// Only the latest schema call is kept, so each assertion on ColumnNames sees the state
        /// after the most recent change.
        /// </summary>
        private readonly RecordingExtensionFactory m_extension = new RecordingExtensionFactory();

        [Fact]
        public void BatchUpdateThroughProxyPersistsAndNotifiesForEveryKind()
        {
            var company = new CompanyMetaMessageService(null);
            CheckBatch(new CompanyMetaServiceProxy(new CompanyMetaService(Dao<CompanyMetaDao>(), m_extension), company), company, MessageType.COMPANY_META);
            var contact = new ContactMetaMessageService(null);
            CheckBatch(new ContactMetaServiceProxy(new ContactMetaService(Dao<ContactMetaDao>(), m_extension), contact), contact, MessageType.CONTACT_META);
            var opportunity = new OpportunityMetaMessageService(null);
            CheckBatch(new OpportunityMetaServiceProxy(new OpportunityMetaService(Dao<OpportunityMetaDao>(), m_extension), opportunity), opportunity, MessageType.OPPORTUNITY_META);
            var project = new ProjectMetaMessageService(null);
            // The project service also needs the link and project type DAOs, which the helper
            // supplies.
            CheckBatch(new ProjectMetaServiceProxy(ProjectMetaService(), project), project, MessageType.PROJECT_META);
            var task = new TaskMetaMessageService(null);
            CheckBatch(new TaskMetaServiceProxy(new TaskMetaService(Dao<TaskMetaDao>(), m_extension), task), task, MessageType.TaskMeta);
        }

        [Fact]
        public void SingleSaveUpdateDeleteOnServiceUpdateTheSchema()
        {
            var service = new CompanyMetaService(Dao<CompanyMetaDao>(), m_extension);
            var saved = m_db.Run(() => service.Save(new CompanyMeta { Name = "A", ColumnName = "ColA" }));
            Assert.Equal(new[] { "ColA" }, m_extension.ColumnNames);
            m_db.Run(() => service.Update(new CompanyMeta { Id = saved.Id, Name = "A2", ColumnName = "ColB" }));
            Assert.Equal(new[] { "ColB" }, m_extension.ColumnNames);
            Assert.Equal(new[] { "A2:ColB:False" }, Rows<CompanyMeta>(MetaRow));
            m_db.Run(() => service.Delete(saved.Id));
            Assert.Empty(m_extension.ColumnNames);
            Assert.Equal(new[] { "A2:ColB:True" }, Rows<CompanyMeta>(MetaRow));
        }

        [Fact]
        public void ServiceAndDaoRefuseTakenNamesAndServiceSuffixesTakenColumn()
        {
            var service = new TaskMetaService(Dao<TaskMetaDao>(), m_extension);
            var a = m_db.Run(() => service.Save(new TaskMeta { Name = "A", ColumnName = "Col" }));
            AssertRefused(Resources.SAME_NAME, () => service.Save(new TaskMeta { Name = "A", ColumnName = "Other" }));
            AssertRefused(Resources.SAME_COLUMN_NAME, () => service.Save(new TaskMeta { Name = "B", ColumnName = " " }));
            AssertRefused(Resources.NO_ID, () => service.Update(new TaskMeta { Name = "B", ColumnName = "Col" }));
            m_db.Run(() => service.Save(new TaskMeta { Name = "B", ColumnName = "col" }));
            m_db.Run(() => service.Save(new TaskMeta { Name = "C", ColumnName = "Col" }));
            AssertRefused(Resources.SAME_NAME, () => service.Update(new TaskMeta { Id = a.Id, Name = "B", ColumnName = "Col" }));
            // Saving straight through the DAO with a column that matches C's Col1 ignoring case is
            // refused with the SAME_NAME message.
            AssertRefused(Resources.SAME_NAME, () => Dao<TaskMetaDao>().Save(new TaskMeta { Name = "D", ColumnName = "COL1" }));
            AssertRefused(Resources.SAME_NAME, () => service.Update(new UpdateBag<TaskMeta>
            {
                AddList = { new TaskMeta { Name = "D", ColumnName = "X" }, new TaskMeta { Name = "D", ColumnName = "Y" } }
            }));
            // No refused call left a row, not even the first D of the rejected batch, because Run
            // does not commit when the call throws.
            Assert.Equal(new[] { "A:Col:False", "B:col0:False", "C:Col1:False" }, Rows<TaskMeta>(MetaRow));
        }

        [Fact]
        public void ProjectMetaKeepsItsKnownProjectTypes()
        {
            var build = new ProjectMetaType { Name = "Build" };
            var design = new ProjectMetaType { Name = "Design" };
            var support = new ProjectMetaType { Name = "Support" };
            m_db.Run(() => new[] { build, design, support }.ToList().ForEach(t => m_db.SessionFactory.GetCurrentSession().Save(t)));
            var service = ProjectMetaService();
            var proxy = new ProjectMetaServiceProxy(service, new ProjectMetaMessageService(null));
            var meta = new ProjectMeta { Name = "P", ColumnName = "ColP" };
            // The third type has a random Id that matches no saved type, so no link row is
            // expected for it.
            meta.MetaTypes = new[] { build, design, new ProjectMetaType { Id = Guid.NewGuid() } }.Select(MetaType).ToList();
            m_db.Run(() => proxy.Update(new UpdateBag<ProjectMeta> { AddList = { meta } }));

            // TypeRows reads meta.Id, so this assertion relies on the add setting the Id on the
            // passed object.
            Assert.Equal(TypeRows(meta, build, design), Rows<ProjectTypeToMeta>(TypeRow));
            Assert.Equal(new[] { "Build", "Design" }, TypeNames(m_db.Run(() => service.Get(meta.Id))));
            m_db.Run(() => proxy.LoadAll());
            // LoadAll runs twice, and the second result must still hold exactly one meta listing
            // each type once.
            Assert.Equal(new[] { "Build", "Design" }, TypeNames(m_db.Run(() => proxy.LoadAll()).Single()));
            var update = new ProjectMeta { Id = meta.Id, Name = "P", ColumnName = "ColP" };
            update.MetaTypes = new[] { design, support }.Select(MetaType).ToList();
            // The update drops Build and adds Support, so the links become Design and Support.
            m_db.Run(() => service.Update(update));
            Assert.Equal(TypeRows(meta, design, support), Rows<ProjectTypeToMeta>(TypeRow));
            m_db.Run(() => service.Delete(meta.Id));
            Assert.Empty(Rows<ProjectTypeToMeta>(TypeRow));
            var types = m_db.Run(() => Dao<ProjectMetaTypeDao>().LoadAll());
            Assert.Equal(new[] { "Build", "Design", "Support" }, new[] { build, design, support }.Select(t => types[t.Id].Name));
        }

        /// <summary>
        /// Worked batch: A and B are added; then C is added, A is renamed to A2 with ColA kept, and
        /// B is deleted. The expected Items and LoadAll(false) are A2 and C, while LoadAll(true)
        /// and the rows still include B, flagged as deleted. The extension last sees ColA and ColC,
        /// and two Update calls raise exactly two messages.
        /// </summary>
        private void CheckBatch<T>(IMetaService<T> proxy, ObjectMessageService messageService, MessageType messageType)
            where T : EntityMeta, new()
        {
            var raised = new List<MessageType>();
            // The handler stays attached to this message service, which is why each kind is given
            // a new one.
            messageService.Changed += raised.Add;
            var added = m_db.Run(() => proxy.Update(new UpdateBag<T>
            {
                AddList = { new T { Name = "A", ColumnName = "ColA" }, new T { Name = "B", ColumnName = "ColB" } }
            }));
            var changes = new UpdateBag<T>
            {
                AddList = { new T { Name = "C", ColumnName = "ColC" } },
                UpdateList = { new T { Id = added.Items.Single(m => m.Name == "A").Id, Name = "A2", ColumnName = "ColA" } },
                DeleteList = { added.Items.Single(m => m.Name == "B") }
            };
            var changed = m_db.Run(() => proxy.Update(changes));

            Assert.Equal(new[] { "A2", "C" }, changed.Items.Select(m => m.Name).OrderBy(n => n));
            Assert.Equal(new[] { "A2", "C" }, m_db.Run(() => proxy.LoadAll(false)).Select(m => m.Name).OrderBy(n => n));
            Assert.Equal(new[] { "A2", "B", "C" }, m_db.Run(() => proxy.LoadAll(true)).Select(m => m.Name).OrderBy(n => n));
            Assert.Equal(new[] { "A2:ColA:False", "B:ColB:True", "C:ColC:False" }, Rows<T>(MetaRow));
            Assert.Equal(new[] { "ColA", "ColC" }, m_extension.ColumnNames);
            Assert.Equal(new[] { messageType, messageType }, raised);
        }

        private ProjectMetaService ProjectMetaService()
        {
            return new ProjectMetaService(Dao<ProjectMetaDao>(), m_extension, Dao<ProjectTypeToMetaDao>(), Dao<ProjectMetaTypeDao>());
        }

        /// <summary>
        /// Shares the test database's factory, so the DAO must be used inside m_db.Run, where the
        /// current session is bound.
        /// </summary>
        private T Dao<T>() where T : HibernateDaoSupport, new()
        {
            return new T { SessionFactory = m_db.SessionFactory };
        }

        private List<string> Rows<T>(Func<T, string> row)
        {
            // Reads every row, soft-deleted ones included, in its own transaction and sorts the
            // formatted rows, so the comparisons do not depend on query order.
            return m_db.Run(() => m_db.SessionFactory.GetCurrentSession().Query<T>().ToList().Select(row).OrderBy(r => r).ToList());
        }

        private static MetaType MetaType(ProjectMetaType type)
        {
            return new MetaType { Id = type.Id, Name = type.Name };
        }

        private static IEnumerable<string> TypeNames(ProjectMeta meta)
        {
            return meta.MetaTypes.Select(t => t.Name).OrderBy(n => n);
        }

        private static IEnumerable<string> TypeRows(ProjectMeta meta, params ProjectMetaType[] types)
        {
            // Builds the expected link rows in the same format as TypeRow; the link's own Id is
            // left out.
            return types.Select(t => TypeRow(new ProjectTypeToMeta { ProjectMetaId = meta.Id, ProjectTypeId = t.Id })).OrderBy(r => r);
        }

        private static string TypeRow(ProjectTypeToMeta row)
        {
            return row.ProjectMetaId + ":" + row.ProjectTypeId;
        }

        private static string MetaRow(EntityMeta meta)
        {
            // For example, a deleted meta B with column ColB gives "B:ColB:True".
            return meta.Name + ":" + meta.ColumnName + ":" + meta.IsDeleted;
        }

        private void AssertRefused<T>(string message, Func<T> call)
        {
            // The call is wrapped in Run, and the exact exception message must equal the resource
            // string.
            Assert.Equal(message, Assert.Throws<ArgumentException>(() => m_db.Run(call)).Message);
        }
    }
}
