/*
 * Provides ITaskMetaService for TaskMeta entirely through BaseMetaService; the constructor hands
 * the DAO and extension factory to the base class unchanged.
 */
using PELDEBEX.ServerCluster.Extension;
using PELDEBEX.ServerCluster.Object;
namespace PELDEBEX.ServerCluster.MetaData
{
    public class TaskMetaService : BaseMetaService<TaskMeta, ITaskMetaDao>, ITaskMetaService
    {
        public TaskMetaService(ITaskMetaDao serviceDao, IExtensionFactory extensionFactory) : base(serviceDao, extensionFactory)
        {
        }
    }
}
