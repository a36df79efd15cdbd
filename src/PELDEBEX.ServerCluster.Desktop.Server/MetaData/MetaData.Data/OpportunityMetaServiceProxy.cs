/*
 * Exposes IOpportunityMetaService through the generic meta proxy, so LoadAll is forwarded and a
 * batch Update sends a change notification after it succeeds.
 */
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    public class OpportunityMetaServiceProxy : BaseMetaServiceProxy<OpportunityMeta, IOpportunityMetaService, IObjectMessageService>, IOpportunityMetaService
    {
        public OpportunityMetaServiceProxy(IOpportunityMetaService opportunityMetaService, IObjectMessageService objectMessageService) : base(opportunityMetaService, objectMessageService)
        {
        }
    }
}
