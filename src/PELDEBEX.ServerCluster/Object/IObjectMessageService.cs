/*
 * Contract for raising one change notification after metas change.
 */
namespace PELDEBEX.ServerCluster.Object
{
    public interface IObjectMessageService
    {
        void OnChanged();
    }
}
