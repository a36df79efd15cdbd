/*
 * Exposes ITaskMetaService by wrapping an inner ITaskMetaService together with an object message
 * service; all behavior comes from BaseMetaServiceProxy, typed for TaskMeta.
 */
using PELDEBEX.ServerCluster.Object;
namespace PELDEBEX.ServerCluster.MetaData
{
    public class TaskMetaServiceProxy : BaseMetaServiceProxy<TaskMeta, ITaskMetaService, IObjectMessageService>, ITaskMetaService
    {
        public TaskMetaServiceProxy(ITaskMetaService taskMetaService, IObjectMessageService objectMessageService) : base(taskMetaService, objectMessageService)
        {
        }
    }
}
