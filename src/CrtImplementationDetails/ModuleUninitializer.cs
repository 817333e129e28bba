/*
 * Keeps one process-wide stack of cleanup callbacks and runs them when the AppDomain unloads or
 * the process exits. The static constructor creates the lock first and then the single instance.
 * The instance subscribes its unload method to both events. AddHandler pushes callbacks under the
 * lock, and the unload method walks the stack under the same lock, so registering and running
 * never overlap. Stack enumeration goes last-in first-out, so callbacks run in the reverse order
 * of their registration.
 */
namespace CrtImplementationDetails
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Security;
    using System.Threading;

    internal class ModuleUninitializer : Stack
    {
        /// <summary>
        /// The single instance, created once by the static constructor.
        /// </summary>
        internal static ModuleUninitializer _ModuleUninitializer;
        /// <summary>
        /// Guards the stack for both AddHandler and the unload walk.
        /// </summary>
        private static object @lock;

        [SecurityCritical]
        static ModuleUninitializer()
        {
            @lock = new object();
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate serves both events, so the same walk runs for either of them.
            EventHandler handler = new EventHandler(this.SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // The ref flag is set only when the lock is actually acquired, so the finally
                // block releases it only in that case.
                Monitor.Enter(@lock, ref lockTaken);
                // Prepares the callback ahead of time so that it can run inside a constrained
                // region during unload.
                RuntimeHelpers.PrepareDelegate(handler);
                this.Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }

        [PrePrepareMethod, SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // Enumerates from the top of the stack, so the newest callback runs first.
                IEnumerator enumerator = this.GetEnumerator();
                try
                {
                    // If a callback throws, the rest are skipped, but both finally blocks still
                    // dispose the enumerator and release the lock.
                    while (enumerator.MoveNext())
                    {
                        ((EventHandler) enumerator.Current).Invoke(source, arguments);
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }
    }
}
