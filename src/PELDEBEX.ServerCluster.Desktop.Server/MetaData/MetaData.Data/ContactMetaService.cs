/*
 * Binds the shared meta service logic to ContactMeta and its DAO, adding no behaviour of its own.
 */
namespace PELDEBEX.ServerCluster.MetaData
{
    public class ContactMetaService : BaseMetaService<ContactMeta, IContactMetaDao>, IContactMetaService
    {
        public ContactMetaService(IContactMetaDao serviceDao, Extension.IExtensionFactory extensionFactory) : base(serviceDao, extensionFactory)
        {
        }
    }
}
