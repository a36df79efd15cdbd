/*
 * Empty contract; ObjectMessageService accepts one but ignores it.
 */
namespace PELDEBEX.ServerCluster.Permission
{
    public interface IPermissionService
    {
    }
}
