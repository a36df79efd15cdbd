/*
 * Reads every ProjectMetaType row through the NHibernate session and returns them keyed by Id.
 * Each row is copied into a new MetaType that carries only the Id and Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Linq;
using Spring.Data.NHibernate.Generic.Support;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.MetaData
{
    public class ProjectMetaTypeDao : HibernateDaoSupport, IProjectMetaTypeDao
    {
        public IDictionary<Guid, MetaType> LoadAll()
        {
            return Session.Query<ProjectMetaType>().ToDictionary(e => e.Id, e => new MetaType()
            {
                Id = e.Id,
                Name = e.Name,
            });
        }
    }
}
