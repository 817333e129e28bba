/*
 * Wraps a native point as an edit list component by casting its pointer to the base interface
 * type. The wrapper neither owns nor frees the point.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using pelvavio.Base;

namespace pelvavio.Editlist
{
    public class UPointWrapper : IEditListComponentWrapper
    {
        /// <summary>
        /// Wraps a GUI_Common::UPoint
        /// </summary>
        public unsafe UPointWrapper(GUI_Common.UPoint* upoint)
            : base((GUI_Common.IEditListComponent*) upoint)
        {
        }

        private void FinalizeManagedPart()
        {
        }

        /// <summary>
        /// Dispose(true) always ends in base.Dispose(true) through the finally block, and
        /// Dispose(false) goes straight to the base.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    FinalizeManagedPart();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
