/*
 * Binds the shared meta service logic to CompanyMeta and its DAO, adding no behaviour of its own.
 */
namespace PELDEBEX.ServerCluster.MetaData
{
    public class CompanyMetaService : BaseMetaService<CompanyMeta, ICompanyMetaDao>, ICompanyMetaService
    {
        public CompanyMetaService(ICompanyMetaDao serviceDao, Extension.IExtensionFactory extensionFactory) : base(serviceDao, extensionFactory)
        {
        }
    }
}
