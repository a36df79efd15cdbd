/*
 * Binds the shared meta service logic to OpportunityMeta and its DAO, adding no behaviour of its
 * own beyond construction.
 */
namespace PELDEBEX.ServerCluster.MetaData
{
    public class OpportunityMetaService : BaseMetaService<OpportunityMeta, IOpportunityMetaDao>, IOpportunityMetaService
    {
        public OpportunityMetaService(IOpportunityMetaDao serviceDao, Extension.IExtensionFactory extensionFactory) : base(serviceDao, extensionFactory)
        {
        }
    }
}
