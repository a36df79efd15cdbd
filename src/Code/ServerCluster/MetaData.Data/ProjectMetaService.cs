/*
 * Serves ProjectMeta records from the base meta service and keeps their linked meta types in a
 * separate link table. Reads load every link row and every known meta type, then rebuild each
 * record's MetaTypes list from them. Writes first persist the record through the base with the
 * schema update suppressed, then add or remove link rows, and only afterwards run
 * UpdateExtensionSchema when the caller asked for it.
 */
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Extension;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    public class ProjectMetaService : BaseMetaService<ProjectMeta, IProjectMetaDao>, IProjectMetaService
    {
        private readonly IProjectTypeToMetaDao _projectTypeToMetaDao;
        private readonly IProjectMetaTypeDao _projectMetaTypeDao;

        public ProjectMetaService(IProjectMetaDao projectMetaDao, IExtensionFactory extensionFactory,
            IProjectTypeToMetaDao projectTypeToMetaDao,
            IProjectMetaTypeDao projectMetaTypeDao)
            : base(projectMetaDao, extensionFactory)
        {
            _projectTypeToMetaDao = projectTypeToMetaDao;
            _projectMetaTypeDao = projectMetaTypeDao;
        }

        /// <summary>
        /// Clears the list before refilling it, so the result holds only the stored links. A record
        /// with no links gets an empty list, because a lookup yields nothing for an absent key.
        /// Each linked id must exist in metaTypes.
        /// </summary>
        private void AssignMetaTypes(ILookup<System.Guid, System.Guid> projectTypeToMetas,
            IDictionary<System.Guid, MetaType> metaTypes, ProjectMeta projectMeta)
        {
            projectMeta.MetaTypes.Clear();
            foreach (var metaTypeId in projectTypeToMetas[projectMeta.Id])
            {
                projectMeta.MetaTypes.Add(metaTypes[metaTypeId]);
            }
        }

        public override ProjectMeta Get(System.Guid id)
        {
            var projectMeta = base.Get(id);
            if (projectMeta == null)
            {
                return null;
            }
            // The link table is keyed by ProjectMetaId here, grouping the ProjectTypeId values
            // that AssignMetaTypes resolves through the meta type dictionary.
            var projectTypeToMetas = _projectTypeToMetaDao.LoadAll().ToLookup(e => e.ProjectMetaId, e => e.ProjectTypeId);
            var metaTypes = _projectMetaTypeDao.LoadAll();
            AssignMetaTypes(projectTypeToMetas, metaTypes, projectMeta);
            return projectMeta;
        }

        public override IList<ProjectMeta> LoadAll(bool isIncludeRemoved = false)
        {
            // Both tables are read once and shared by every record in the loop, rather than
            // queried per record.
            var projectTypeToMetas = _projectTypeToMetaDao.LoadAll().ToLookup(e => e.ProjectMetaId, e => e.ProjectTypeId);
            var metaTypes = _projectMetaTypeDao.LoadAll();
            var projectMetas = base.LoadAll(isIncludeRemoved);
            foreach (var projectMeta in projectMetas)
            {
                AssignMetaTypes(projectTypeToMetas, metaTypes, projectMeta);
            }
            return projectMetas;
        }

        protected override ProjectMeta SaveExt(ProjectMeta entity, bool updateExtensionSchema)
        {
            // Passing false defers the schema update until the link rows below are saved.
            var result = base.SaveExt(entity, false);
            var metaTypes = _projectMetaTypeDao.LoadAll();
            foreach (var metaType in result.MetaTypes)
            {
                // Meta types whose id is not among the stored types are skipped without a link or
                // an error.
                if (metaTypes.ContainsKey(metaType.Id))
                {
                    var projectTypeToMeta = new ProjectTypeToMeta()
                    {
                        ProjectMetaId = result.Id,
                        ProjectTypeId = metaType.Id
                    };
                    _projectTypeToMetaDao.Save(projectTypeToMeta);
                }
            }
            if (updateExtensionSchema)
            {
                UpdateExtensionSchema();
            }
            return result;
        }

        protected override ProjectMeta Update(ProjectMeta entity, bool updateExtensionSchema)
        {
            var result = base.Update(entity, false);
            var projectMetaId = entity.Id;
            var projectTypeToMetas = _projectTypeToMetaDao.LoadAllByProjectMetaId(projectMetaId);
            // Diffs the stored links against the entity's list. With stored types A and B and
            // entity types B and C, the link to A is removed and one to C is added, while B is
            // left untouched.
            var deletedProjectTypeToMetas = projectTypeToMetas
                .Where(e => !entity.MetaTypes.Select(f => f.Id).Contains(e.ProjectTypeId));
            var newMetaTypes = entity.MetaTypes
                .Where(e => !projectTypeToMetas.Select(f => f.ProjectTypeId).Contains(e.Id));
            var metaTypes = _projectMetaTypeDao.LoadAll();
            foreach (var projectTypeToMeta in deletedProjectTypeToMetas)
            {
                _projectTypeToMetaDao.Remove(projectTypeToMeta);
            }
            foreach (var metaType in newMetaTypes)
            {
                if (metaTypes.ContainsKey(metaType.Id))
                {
                    var projectTypeToMeta = new ProjectTypeToMeta()
                    {
                        ProjectMetaId = entity.Id,
                        ProjectTypeId = metaType.Id
                    };
                    _projectTypeToMetaDao.Save(projectTypeToMeta);
                }
            }
            if (updateExtensionSchema)
            {
                UpdateExtensionSchema();
            }
            return result;
        }

        protected override void Delete(System.Guid id, bool updateExtensionSchema)
        {
            // Removes the record before its link rows, and refreshes the schema only after both.
            base.Delete(id, false);
            _projectTypeToMetaDao.RemoveByMetaId(id);
            if (updateExtensionSchema)
            {
                UpdateExtensionSchema();
            }
        }
    }
}
