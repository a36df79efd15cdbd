/*
 * Reads and writes the rows that link a project meta Id to a project type Id through the current
 * session. RemoveByMetaId loads every link of one project meta and deletes each in turn; when
 * there are no links it does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Linq;
using Spring.Data.NHibernate.Generic.Support;

namespace PELDEBEX.ServerCluster.MetaData
{
    public class ProjectTypeToMetaDao : HibernateDaoSupport, IProjectTypeToMetaDao
    {
        public IList<ProjectTypeToMeta> LoadAll()
        {
            return Session.Query<ProjectTypeToMeta>().ToList();
        }

        public IList<ProjectTypeToMeta> LoadAllByProjectMetaId(Guid projectMetaId)
        {
            return Session.Query<ProjectTypeToMeta>().Where(e => e.ProjectMetaId == projectMetaId).ToList();
        }

        public void Save(ProjectTypeToMeta projectTypeToMeta)
        {
            Session.Save(projectTypeToMeta);
        }

        public void Remove(ProjectTypeToMeta projectTypeToMeta)
        {
            Session.Delete(projectTypeToMeta);
        }

        public void RemoveByMetaId(Guid metaId)
        {
            foreach (var projectTypeToMeta in LoadAllByProjectMetaId(metaId))
            {
                Remove(projectTypeToMeta);
            }
        }
    }
}
