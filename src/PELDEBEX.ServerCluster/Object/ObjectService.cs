/*
 * Base for services: Get and LoadAll pass straight to the typed DAO, and subclasses supply Save,
 * Update and Delete.
 */
using System;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Object
{
    public abstract class ObjectService<T>
    {
        protected readonly IObjectDao<T> m_objectDao;

        protected ObjectService(IObjectDao objectDao)
        {
            // A DAO that is not an IObjectDao<T> throws InvalidCastException here, when the
            // service is built rather than on first use.
            m_objectDao = (IObjectDao<T>)objectDao;
        }

        public virtual T Get(Guid id) => m_objectDao.Get(id);

        public virtual IList<T> LoadAll() => m_objectDao.LoadAll();

        public abstract T Save(T entity);

        public abstract T Update(T entity);

        public abstract void Delete(Guid id);
    }
}
