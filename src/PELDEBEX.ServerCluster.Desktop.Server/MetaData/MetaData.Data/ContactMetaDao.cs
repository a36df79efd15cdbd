/*
 * Checks column names for ContactMeta records before storing. Save throws if any stored record,
 * deleted or not, has the same column name. Update ignores the record's own Id, so rewriting a
 * record, as a soft delete does, passes.
 */
using Spring.Data.NHibernate;
using System;
using System.Linq;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.MetaData
{
    public class ContactMetaDao : ObjectDao<ContactMeta>, IContactMetaDao
    {
        public override ContactMeta Save(ContactMeta obj)
        {
            if (LoadAll().Any(m => StringUtils.EqualsInvariant(m.ColumnName, obj.ColumnName)))
                throw new ArgumentException(
                    PELDEBEX.MetaData.Data.Properties.Resources.SAME_NAME);
            return base.Save(obj);
        }
        public override ContactMeta Update(ContactMeta obj)
        {
            if (LoadAll().Any(m => StringUtils.EqualsInvariant(m.ColumnName, obj.ColumnName) && m.Id != obj.Id))
                throw new ArgumentException(
                    PELDEBEX.MetaData.Data.Properties.Resources.SAME_NAME);
            return base.Update(obj);
        }
    }
}
