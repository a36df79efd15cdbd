/*
 * Loads every project type as a MetaType, keyed by the type's Id.
 */
using System;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.MetaData
{
    public interface IProjectMetaTypeDao
    {
        IDictionary<Guid, MetaType> LoadAll();
    }
}
