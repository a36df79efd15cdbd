/*
 * Service contract for OpportunityMeta; loading and batch updating come from IMetaService.
 */
namespace PELDEBEX.ServerCluster.MetaData
{
    public interface IOpportunityMetaService : IMetaService<OpportunityMeta>
    {
    }
}
