/*
 * Shared fields of every meta kind. Deleting a meta sets IsDeleted and keeps the row, and the
 * members are virtual so that NHibernate can proxy them.
 */
using System;

namespace PELDEBEX.ServerCluster.MetaData
{
    public abstract class EntityMeta
    {
        public virtual Guid Id { get; set; }

        public virtual string Name { get; set; }

        public virtual string ColumnName { get; set; }

        public virtual bool IsDeleted { get; set; }
    }
}
