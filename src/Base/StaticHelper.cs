/*
 * A class with no state or native handle: its only constructor is private and both dispose methods
 * do nothing beyond suppressing finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace pelvavio.Base
{
    public class StaticHelper : IDisposable
    {
        StaticHelper()
        {
            // Prevent default constructor
        }

        private void FinalizeManagedPart()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
