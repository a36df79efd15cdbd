/*
 * Untyped DAO marker; ObjectService receives one and casts it to IObjectDao<T>.
 */
namespace PELDEBEX.ServerCluster.Object
{
    public interface IObjectDao
    {
    }
}
