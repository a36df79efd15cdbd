/*
 * A meta together with the project types it applies to; MetaTypes starts as an empty list.
 */
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.MetaData
{
    public class ProjectMeta : EntityMeta
    {
        public virtual IList<MetaType> MetaTypes { get; set; } = new List<MetaType>();
    }
}
