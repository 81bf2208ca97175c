using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Ralnelix.IoSyncHelper
{
    /// <summary>
    /// Class that provides the ability to prevent concurrent IO access.<br/>
    /// On creation it cancels the running IO, replaces the cancellation source
    /// and waits until the IO is ready; disposing releases the IO again.
    /// </summary>
    internal class CancelAndRelockIo : IDisposable
    {
        private bool isDisposed = false;
        private readonly AutoResetEvent evtReady;
        public CancellationToken Token { get; }

        public CancelAndRelockIo(AutoResetEvent evtIoReady, ref CancellationTokenSource srcCancelIo)
        {

            evtReady = evtIoReady ?? throw new ArgumentNullException("evtIoReady");
            if (srcCancelIo == null) throw new ArgumentNullException("srcCancelIo");

            // Locks the event every caller of this IO shares (the source itself is replaced), then
            // swaps in a new source through the ref, so later callers cancel this holder's token
            // rather than the previous one.
            lock (evtIoReady)
            {
                try
                {
                    // A source already disposed throws here; it has nothing left to cancel, so the
                    // exception is ignored.
                    srcCancelIo.Cancel();
                }
                // last minute disposal
                catch (ObjectDisposedException) { }
                srcCancelIo = new CancellationTokenSource();
                Token = srcCancelIo.Token;
            }
            // Blocks with no timeout until the current holder sets the event; the constructor
            // returns only once this instance holds the IO.
            evtIoReady.WaitOne();

        }

        #region IDisposable implementation

        protected virtual void Dispose(bool disposing)
        {
            lock (evtReady)
            {
                // The flag makes repeated Dispose calls set the event only once, releasing exactly
                // one waiter.
                if (!isDisposed)
                {
                    if (disposing)
                    {
                        evtReady.Set();
                    }
                    isDisposed = true;
                }
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }

}
