/*
 * Meta kind served by the task meta service and DAO; adds nothing to EntityMeta.
 */
namespace PELDEBEX.ServerCluster.MetaData
{
    public class TaskMeta : EntityMeta
    {
    }
}
