/*
 * Exposes IProjectMetaService through BaseMetaServiceProxy, handing it the wrapped service and an
 * object message service; it adds no members of its own.
 */
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    public class ProjectMetaServiceProxy : BaseMetaServiceProxy<ProjectMeta, IProjectMetaService, IObjectMessageService>, IProjectMetaService
    {
        public ProjectMetaServiceProxy(IProjectMetaService projectMetaService, IObjectMessageService objectMessageService)
            : base(projectMetaService, objectMessageService)
        {
        }
    }
}
