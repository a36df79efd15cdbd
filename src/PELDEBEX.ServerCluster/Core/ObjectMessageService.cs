/*
 * Raises Changed with the MessageType chosen by the subclass. OnChanged does nothing when there
 * are no subscribers, and the permission service is accepted but never used.
 */
using System;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Permission;

namespace PELDEBEX.ServerCluster.Core
{
    public abstract class ObjectMessageService : IObjectMessageService
    {
        protected ObjectMessageService(IPermissionService permissionService)
        {
        }

        public event Action<MessageType> Changed;

        protected abstract MessageType MessageType { get; }

        public void OnChanged()
        {
            Changed?.Invoke(MessageType);
        }
    }
}
