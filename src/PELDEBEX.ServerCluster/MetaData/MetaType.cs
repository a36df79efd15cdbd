/*
 * Id and name of a project type as carried in ProjectMeta.MetaTypes.
 */
using System;

namespace PELDEBEX.ServerCluster.MetaData
{
    public class MetaType
    {
        public Guid Id { get; set; }

        public string Name { get; set; }
    }
}
