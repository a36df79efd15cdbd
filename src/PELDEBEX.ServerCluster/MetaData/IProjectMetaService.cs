/*
 * Service contract for ProjectMeta; loading and batch updating come from IMetaService.
 */
namespace PELDEBEX.ServerCluster.MetaData
{
    public interface IProjectMetaService : IMetaService<ProjectMeta>
    {
    }
}
