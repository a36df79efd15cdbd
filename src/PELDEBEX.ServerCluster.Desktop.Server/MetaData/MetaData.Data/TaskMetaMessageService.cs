/*
 * Specializes ObjectMessageService for task metadata by reporting MessageType.TaskMeta from the
 * overridden property, so inherited handling runs under that type; the constructor only passes the
 * permission service to the base class.
 */
using PELDEBEX.ServerCluster.Core;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Permission;
namespace PELDEBEX.ServerCluster.MetaData
{
    public class TaskMetaMessageService : ObjectMessageService
    {
        public TaskMetaMessageService(IPermissionService permissionService) : base(permissionService)
        {
        }

        protected override MessageType MessageType
        {
            get
            {
                return MessageType.TaskMeta;
            }
        }
    }
}
