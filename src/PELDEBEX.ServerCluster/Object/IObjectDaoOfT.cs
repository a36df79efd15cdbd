/*
 * CRUD contract keyed by Guid; callers should go on with the entity that Save, Update and Merge
 * return.
 */
using System;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Object
{
    public interface IObjectDao<T> : IObjectDao
    {
        T Get(Guid id);

        IList<T> LoadAll();

        T Save(T obj);

        T Update(T obj);

        T Merge(T obj);
    }
}
