/*
 * Service contract for CompanyMeta; loading and batch updating come from IMetaService.
 */
namespace PELDEBEX.ServerCluster.MetaData
{
    public interface ICompanyMetaService : IMetaService<CompanyMeta>
    {
    }
}
