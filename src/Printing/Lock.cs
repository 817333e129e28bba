/*
 * Scoped monitor lock: the constructor enters Monitor on the given object and Dispose exits it, so
 * a using block, as in PrintJob.DoWork, holds the lock for exactly its body.
 */
using System;
using System.Threading;

namespace pelvavio.Printing
{
    internal class Lock : IDisposable
    {
        private object _pObject;

        /// <summary>
        /// Blocks until the lock is free. Dispose must run once, on this same thread, because
        /// Monitor.Exit requires the calling thread to own the lock.
        /// </summary>
        public Lock(object pObject)
        {
            {
                _pObject = pObject;
                Monitor.Enter(_pObject);
            }
        }

        private void Release()
        {
            Monitor.Exit(_pObject);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Monitor.Exit(_pObject);
            }
        }
        
        public void Dispose()
        {
            {
                this.Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

    }

}
