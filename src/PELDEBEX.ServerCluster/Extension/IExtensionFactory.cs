/*
 * Receives the live metas of one kind after each change, as the tests show, so that an extension
 * schema can follow their columns.
 */
using System.Collections.Generic;
using PELDEBEX.ServerCluster.MetaData;

namespace PELDEBEX.ServerCluster.Extension
{
    public interface IExtensionFactory
    {
        void UpdateExtensionSchema<TMeta>(IEnumerable<TMeta> metas) where TMeta : EntityMeta;
    }
}
