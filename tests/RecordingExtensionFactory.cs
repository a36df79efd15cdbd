/*
 * Keeps the column names from the latest schema call, sorted so that tests can compare them with
 * an ordered array; the list is null until the first call.
 */
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Extension;
using PELDEBEX.ServerCluster.MetaData;

namespace Tests
{
    public class RecordingExtensionFactory : IExtensionFactory
    {
        public List<string> ColumnNames { get; private set; }

        public void UpdateExtensionSchema<TMeta>(IEnumerable<TMeta> metas) where TMeta : EntityMeta
        {
            ColumnNames = metas.Select(m => m.ColumnName).OrderBy(c => c).ToList();
        }
    }
}
