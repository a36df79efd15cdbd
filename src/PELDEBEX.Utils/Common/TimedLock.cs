/*
 * Monitor lock that waits at most ten seconds. Lock either enters or throws TimeoutException, and
 * Dispose exits, so it belongs in a using block on the thread that locked.
 */
using System;
using System.Threading;

namespace PELDEBEX.Utils.Common
{
    public struct TimedLock : IDisposable
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        private readonly object m_target;

        private TimedLock(object target)
        {
            m_target = target;
        }

        public static TimedLock Lock(object target)
        {
            // TryEnter returns false once the ten seconds pass without getting the lock.
            if (!Monitor.TryEnter(target, Timeout))
                throw new TimeoutException();
            return new TimedLock(target);
        }

        public void Dispose()
        {
            Monitor.Exit(m_target);
        }
    }
}
