using System;
using System.Threading;

namespace PrideZa.BimLinkHub.LinkClient
{
    /// <summary>
    /// A named mutex held for one host application process.
    /// </summary>
    public sealed class HostInstanceMutex : IDisposable
    {
        private readonly Mutex _mutex;

        private HostInstanceMutex(Mutex mutex)
        {
            _mutex = mutex;
        } // end constructor

        /// <returns>The owned mutex, or null when the mutex is already held elsewhere.</returns>
        public static HostInstanceMutex TryAcquire(string appName, int hostPid)
        {
            // The name joins appName and hostPid, so there is at most one holder per app and host
            // process. Without a Global\ prefix, the name is scoped to the Windows session.
            var mutex = new Mutex(true, string.Format("PrideZa.ModelCoordinator.{0}.{1}", appName, hostPid), out var owned);
            if (!owned)
            {
                // Not owned here, so the handle is only closed.
                mutex.Dispose();
                return null;
            }

            return new HostInstanceMutex(mutex);
        } // end function TryAcquire

        public void Dispose()
        {
            _mutex.Dispose();
        } // end function Dispose
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
