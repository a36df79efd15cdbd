/*
 * Exposes ICompanyMetaService through the generic meta proxy, so LoadAll is forwarded and a batch
 * Update sends a change notification afterwards.
 */
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    public class CompanyMetaServiceProxy : BaseMetaServiceProxy<CompanyMeta, ICompanyMetaService, IObjectMessageService>, ICompanyMetaService
    {
        public CompanyMetaServiceProxy(ICompanyMetaService companyMetaService, IObjectMessageService objectMessageService) : base(companyMetaService, objectMessageService)
        {
        }
    }
}
