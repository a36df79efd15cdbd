/*
 * Keeps custom-field metadata records in the database, adds a cached, filtered LoadAll on top, and
 * keeps an extension schema in step with the stored records. Add, update and soft delete check
 * names first: a name must be unique among non-deleted records, and a clashing column name gets a
 * numeric suffix. Each public write then rebuilds the schema through the extension factory. The
 * batch Update runs every change with the rebuild switched off and rebuilds once at the end. The
 * cache is cleared after each rebuild, so the next LoadAll reads the DAO again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Spring.Transaction.Interceptor;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.MetaData
{
    public abstract class BaseMetaService<TObject,TIServiceDao> : ObjectService<TObject>, IMetaService<TObject>
        where TObject : EntityMeta
        where TIServiceDao : IObjectDao
    {
        /// <summary>
        /// Guards reads and writes of m_loadAllCache, which are done by separate calls on a shared
        /// service instance.
        /// </summary>
        readonly object m_lock;
        private readonly Extension.IExtensionFactory m_extensionFactory;

        /// <summary>
        /// Holds every record, deleted ones included, as last read from the DAO; null means the
        /// next cached LoadAll must hit the DAO.
        /// </summary>
        private IReadOnlyList<TObject> m_loadAllCache;

        protected BaseMetaService(TIServiceDao serviceDao, Extension.IExtensionFactory extensionFactory) : base(serviceDao)
        {
            m_lock = new object();
            m_extensionFactory = extensionFactory;
        }


        [Transaction(ReadOnly = true)]
        public virtual IList<TObject> LoadAll(bool isIncludeDelete = false) => LoadAll(isIncludeDelete, false);



        /// <summary>
        /// With isNoCache set, it always reads the DAO and refills the cache. Otherwise it copies
        /// the cached list, or reads and caches on a miss. Deleted records are filtered out
        /// afterwards unless isIncludeDelete is true, so the cache itself always keeps them.
        /// </summary>
        private IList<TObject> LoadAll(bool isIncludeDelete, bool isNoCache)
        {
            IList<TObject> ret = null;
            if (isNoCache)
            {
                ret = base.LoadAll();
                SetCache(ret);
            }
            else
            {
                var items = GetCache();
                // The cache is copied so that callers never hold the shared cached list itself.
                if(items != null)
                    ret = items.ToList();
                if (ret == null)
                {
                    ret = base.LoadAll();
                    SetCache(ret);
                }
            }    
            return ret
                    .Where(m => isIncludeDelete || !m.IsDeleted)
                    .ToList();
        }



        [Transaction(IsolationLevel.RepeatableRead)]
        public UpdateBag<TObject> Update(UpdateBag<TObject> objects)
        {
            foreach (var entity in objects.AddList)
            {
                SaveExt(entity, false);
            }
            foreach (var entity in objects.UpdateList)
            {
                Update(entity, false);
            }
            foreach (var entity in objects.DeleteList)
            {
                Delete(entity.Id, false);
            }
            // Reads fresh, bypassing the cache, so the returned bag reflects the adds, updates and
            // deletes just made, without deleted records.
            var all = LoadAll(false, true);
            UpdateExtensionSchema();
            return new UpdateBag<TObject>(all);
        }

        [Transaction(IsolationLevel.RepeatableRead)]
        public override TObject Save(TObject entity)
        {
            return SaveExt(entity, true);
        }

        [Transaction(IsolationLevel.RepeatableRead)]
        public override TObject Update(TObject entity)
        {
            return Update(entity, true);
        }

        [Transaction(IsolationLevel.RepeatableRead)]
        public override void Delete(Guid id)
        {
            Delete(id, true);
        }

        /// <summary>
        /// Item names are compared exactly and only against non-deleted records. Column names are
        /// compared against all records, deleted ones included, so a removed field's column is
        /// never reused.
        /// </summary>
        protected virtual TObject SaveExt(TObject entity, bool updateExtensionSchema)
        {
            var items = m_objectDao.LoadAll();

            //未削除の同名アイテムが存在するかどうかチェック
            if (items.Any(m => !m.IsDeleted && m.Name == entity.Name))
                throw new ArgumentException(
                    PELDEBEX.MetaData.Data.Properties.Resources.SAME_NAME);

            // A blank or whitespace column name is rejected before the suffix loop, which could
            // otherwise only append digits to it.
            if (String.IsNullOrWhiteSpace(entity.ColumnName))
                throw new ArgumentException(
                    PELDEBEX.MetaData.Data.Properties.Resources.SAME_COLUMN_NAME);

            // Appends 0, 1, 2… to the original name until no record matches. For example, if Age
            // and Age0 exist, Age becomes Age0, then Age1.
            var suffix = 0;
            var columnName = entity.ColumnName;
            while (items.Any(m => StringUtils.EqualsInvariant(m.ColumnName, entity.ColumnName)))
                entity.ColumnName = String.Format("{0}{1}", columnName, suffix++);

            var ret = m_objectDao.Save(entity);
            if(updateExtensionSchema)
                UpdateExtensionSchema();
            return ret;
        }

        protected virtual TObject Update(TObject entity, bool updateExtensionSchema)
        {
            var items = m_objectDao.LoadAll();

            // An update needs an existing identity, and Guid.Empty marks a record that was never
            // saved.
            if(entity.Id == Guid.Empty)
                throw new ArgumentException(PELDEBEX.MetaData.Data.Properties.Resources.NO_ID);

            //未削除の同名アイテムが存在するかどうかチェック
            if (items.Any(m => !m.IsDeleted && m.Name == entity.Name && m.Id != entity.Id))
                throw new ArgumentException(
                    PELDEBEX.MetaData.Data.Properties.Resources.SAME_NAME);

            if (String.IsNullOrWhiteSpace(entity.ColumnName))
                throw new ArgumentException(
                   PELDEBEX.MetaData.Data.Properties.Resources.SAME_COLUMN_NAME);

            var suffix = 0;
            var columnName = entity.ColumnName;
            // Excludes the record's own Id, so keeping its current column name does not trigger a
            // suffix.
            while (items.Any(m => StringUtils.EqualsInvariant(m.ColumnName, entity.ColumnName) && m.Id != entity.Id))
                entity.ColumnName = String.Format("{0}{1}", columnName, suffix++);

            m_objectDao.Merge(entity);

            if (updateExtensionSchema)
                UpdateExtensionSchema();

            return entity;
        }

        /// <summary>
        /// This is a soft delete: the row stays, and only IsDeleted is set. An id that Get cannot
        /// find is ignored without error.
        /// </summary>
        protected virtual void Delete(Guid id,bool updateExtensionSchema)
        {
            var item = Get(id);

            if (item == default(TObject))
                return;

            item.IsDeleted = true;
            m_objectDao.Update(item);

            if (updateExtensionSchema)
                UpdateExtensionSchema();
        }
        protected void UpdateExtensionSchema()
        {
            // Only non-deleted records feed the extension schema.
            var items = LoadAll(false,true);
            m_extensionFactory.UpdateExtensionSchema(items);
            // Clearing runs after the schema update, so the next cached LoadAll reloads from the
            // DAO.
            SetCache(null);
        }

        IReadOnlyList<TObject> GetCache()
        {
            using (TimedLock.Lock(m_lock))
            {
                return m_loadAllCache;
            }
        }

        void SetCache(IEnumerable<TObject> items)
        {
            using (TimedLock.Lock(m_lock))
            {
                // A null argument clears the cache. Otherwise a fresh list is stored, so later
                // changes to the caller's collection do not reach the cache.
                m_loadAllCache = items?.ToList();
            }
        }
    }
}
