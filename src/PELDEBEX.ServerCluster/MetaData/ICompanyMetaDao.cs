/*
 * Typed DAO contract for CompanyMeta, adding nothing to IObjectDao.
 */
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    public interface ICompanyMetaDao : IObjectDao<CompanyMeta>
    {
    }
}
