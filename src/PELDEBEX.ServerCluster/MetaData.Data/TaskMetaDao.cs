/*
 * Stores TaskMeta records and refuses to save or update one whose ColumnName matches another
 * record's under StringUtils.EqualsInvariant. In that case it throws ArgumentException with the
 * SAME_NAME resource text.
 */
using PELDEBEX.Utils.Common;
using PELDEBEX.ServerCluster.Object;
using System.Linq;

namespace PELDEBEX.ServerCluster.MetaData
{
    public class TaskMetaDao : ObjectDao<TaskMeta>, ITaskMetaDao
    {        
        public override TaskMeta Save(TaskMeta obj)
        {
            if (this.LoadAll().Any(m => StringUtils.EqualsInvariant(m.ColumnName, obj.ColumnName)))
            {
                    throw new System.ArgumentException(PELDEBEX.MetaData.Data.Properties.Resources.SAME_NAME);
            }
            return base.Save(obj);
        }

        public override TaskMeta Update(TaskMeta obj)
        {
            // Unlike Save, a match with the record's own Id is ignored, so an unchanged name can
            // be resaved.
            if (this.LoadAll().Any(m => StringUtils.EqualsInvariant(m.ColumnName, obj.ColumnName) && m.Id!=obj.Id ))
            {
                throw new System.ArgumentException(PELDEBEX.MetaData.Data.Properties.Resources.SAME_NAME);
            }

            return base.Update(obj);
        }
    }
}
