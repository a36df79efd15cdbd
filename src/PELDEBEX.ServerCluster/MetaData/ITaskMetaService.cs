/*
 * Service contract for TaskMeta; loading and batch updating come from IMetaService.
 */
namespace PELDEBEX.ServerCluster.MetaData
{
    public interface ITaskMetaService : IMetaService<TaskMeta>
    {
    }
}
