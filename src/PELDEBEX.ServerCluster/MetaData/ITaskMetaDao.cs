/*
 * Typed DAO contract for TaskMeta, adding nothing to IObjectDao.
 */
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    public interface ITaskMetaDao : IObjectDao<TaskMeta>
    {
    }
}
