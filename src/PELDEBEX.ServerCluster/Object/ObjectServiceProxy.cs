/*
 * Holds a service and its message service for subclasses; both are set once and are not checked
 * for null.
 */
namespace PELDEBEX.ServerCluster.Object
{
    public class ObjectServiceProxy<TObject, TIObjectService, TIObjectMessageService>
    {
        protected readonly TIObjectService m_objectService;
        protected readonly TIObjectMessageService m_objectMessageService;

        public ObjectServiceProxy(TIObjectService objectService, TIObjectMessageService objectMessageService)
        {
            m_objectService = objectService;
            m_objectMessageService = objectMessageService;
        }
    }
}
