/*
 * Gives static access to native thumbnail detail sizes: the default size, how many sizes exist,
 * and stepping a size up or down, with checks for whether a step is possible. Each member converts
 * between the managed and GUI_Common size enums by numeric value and forwards to one native
 * function. The private constructor and empty dispose methods mean no instance ever holds
 * resources.
 */
using System;
using System.Runtime.InteropServices;

namespace pelvavio.Base
{
    public partial class ThumbnailDetailDefinition : IDisposable
    {
        ThumbnailDetailDefinition()
        {
            // Prevent default constructor
        }

        private void FinalizeManagedPart()
        {
        }

        public static ThumbnailDetailSizes DefaultSize
        {
            get { return (ThumbnailDetailSizes) ThumbnailDetails_getDefaultSize(); }
        }

        public static int Count
        {
            get { return (int) ThumbnailDetails_getCount(); }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool canIncrementSize(ThumbnailDetailSizes s)
        {
            return ThumbnailDetails_canIncrementSize((GUI_Common.ThumbnailDetailSizes) s);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool canDecrementSize(ThumbnailDetailSizes s)
        {
            return ThumbnailDetails_canDecrementSize((GUI_Common.ThumbnailDetailSizes) s);
        }

        /// <summary>
        /// Forwards straight to the native step without calling canIncrementSize first, so any
        /// bound check is left to the caller.
        /// </summary>
        public static ThumbnailDetailSizes incrementSize(ThumbnailDetailSizes s)
        {
            return (ThumbnailDetailSizes) ThumbnailDetails_incrementSize((GUI_Common.ThumbnailDetailSizes) s);
        }

        public static ThumbnailDetailSizes decrementSize(ThumbnailDetailSizes s)
        {
            return (ThumbnailDetailSizes) ThumbnailDetails_decrementSize((GUI_Common.ThumbnailDetailSizes) s);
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
