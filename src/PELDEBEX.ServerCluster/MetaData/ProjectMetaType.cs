/*
 * A stored project type; links and MetaType values refer to its Id.
 */
using System;

namespace PELDEBEX.ServerCluster.MetaData
{
    public class ProjectMetaType
    {
        public virtual Guid Id { get; set; }

        public virtual string Name { get; set; }
    }
}
