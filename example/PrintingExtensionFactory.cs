/*
 * Prints the column names of every meta passed to the extension schema hook, in the order given,
 * after the simple name of the meta type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Extension;
using PELDEBEX.ServerCluster.MetaData;

namespace Example
{
    public class PrintingExtensionFactory : IExtensionFactory
    {
        public void UpdateExtensionSchema<TMeta>(IEnumerable<TMeta> metas) where TMeta : EntityMeta
        {
            Console.WriteLine("  extension schema of {0}: {1}", typeof(TMeta).Name, String.Join(", ", metas.Select(m => m.ColumnName)));
        }
    }
}
