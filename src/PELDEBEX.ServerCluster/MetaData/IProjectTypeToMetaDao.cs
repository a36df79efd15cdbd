/*
 * Access to the rows that link a project meta to a project type. RemoveByMetaId deletes every link
 * that belongs to one project meta.
 */
using System;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.MetaData
{
    public interface IProjectTypeToMetaDao
    {
        IList<ProjectTypeToMeta> LoadAll();

        IList<ProjectTypeToMeta> LoadAllByProjectMetaId(Guid projectMetaId);

        void Save(ProjectTypeToMeta projectTypeToMeta);

        void Remove(ProjectTypeToMeta projectTypeToMeta);

        void RemoveByMetaId(Guid metaId);
    }
}
