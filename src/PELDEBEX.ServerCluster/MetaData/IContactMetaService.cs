/*
 * Service contract for ContactMeta; loading and batch updating come from IMetaService.
 */
namespace PELDEBEX.ServerCluster.MetaData
{
    public interface IContactMetaService : IMetaService<ContactMeta>
    {
    }
}
