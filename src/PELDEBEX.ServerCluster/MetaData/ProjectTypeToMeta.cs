/*
 * One link row, pairing a project meta's Id with a project type's Id.
 */
using System;

namespace PELDEBEX.ServerCluster.MetaData
{
    public class ProjectTypeToMeta
    {
        public virtual Guid Id { get; set; }

        public virtual Guid ProjectMetaId { get; set; }

        public virtual Guid ProjectTypeId { get; set; }
    }
}
