/*
 * Typed DAO contract for OpportunityMeta, adding nothing to IObjectDao.
 */
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    public interface IOpportunityMetaDao : IObjectDao<OpportunityMeta>
    {
    }
}
