/*
 * Typed DAO contract for ContactMeta, adding nothing to IObjectDao.
 */
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    public interface IContactMetaDao : IObjectDao<ContactMeta>
    {
    }
}
