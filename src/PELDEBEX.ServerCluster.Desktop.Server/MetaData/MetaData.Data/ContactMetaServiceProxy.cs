/*
 * Exposes IContactMetaService through the generic meta proxy, so LoadAll is forwarded and a batch
 * Update sends a change notification afterwards.
 */
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    public class ContactMetaServiceProxy : BaseMetaServiceProxy<ContactMeta, IContactMetaService, IObjectMessageService>, IContactMetaService
    {
        public ContactMetaServiceProxy(IContactMetaService contactMetaService, IObjectMessageService objectMessageService) : base(contactMetaService, objectMessageService)
        {
        }
    }
}
