/*
 * Reports PROJECT_META as its MessageType, the only thing it adds to ObjectMessageService. It
 * hands the permission service to the base constructor.
 */
using PELDEBEX.ServerCluster.Core;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Permission;

namespace PELDEBEX.ServerCluster.MetaData
{
    public class ProjectMetaMessageService : ObjectMessageService
    {
        public ProjectMetaMessageService(IPermissionService permissionService) : base(permissionService)
        {
        }

        protected override MessageType MessageType => MessageType.PROJECT_META;
    }
}
