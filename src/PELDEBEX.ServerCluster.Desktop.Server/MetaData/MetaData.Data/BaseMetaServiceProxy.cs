/*
 * Wraps a meta service: LoadAll is forwarded unchanged, and a batch Update is forwarded and then
 * followed by OnChanged on the message service. An exception from the service skips the
 * notification.
 */
using PELDEBEX.ServerCluster.Object;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.MetaData
{
    public class BaseMetaServiceProxy<TObject, TIObjectService, TIObjectMessageService> : ObjectServiceProxy<TObject, TIObjectService, TIObjectMessageService>
        where TIObjectService : IMetaService<TObject>
        where TIObjectMessageService : IObjectMessageService
        where TObject : EntityMeta
    {

        public BaseMetaServiceProxy(TIObjectService objectService, TIObjectMessageService objectMessageService) : base(objectService, objectMessageService)
        {
        }


        public IList<TObject> LoadAll(bool isIncludeDelete = false) => m_objectService.LoadAll(isIncludeDelete);

        public UpdateBag<TObject> Update(UpdateBag<TObject> objects)
        {
            var ret = m_objectService.Update(objects);
            m_objectMessageService.OnChanged();
            return ret;
        }

    }
}
