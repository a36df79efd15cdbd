/*
 * Typed DAO contract for ProjectMeta, adding nothing to IObjectDao.
 */
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    public interface IProjectMetaDao : IObjectDao<ProjectMeta>
    {
    }
}
