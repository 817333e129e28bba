/*
 * Gives static access to native thumbnail row sizes: the default size, how many sizes exist,
 * whether a size shows a rating control, its label font height, and stepping between sizes. Each
 * member casts its ThumbnailRowSizes argument to the GUI_Common enum by numeric value and forwards
 * it to one native function. Instances carry no state, so the private constructor and empty
 * dispose methods are all there is to their lifetime.
 */
using System;
using System.Runtime.InteropServices;
using pelvavio.Interface;

namespace pelvavio.Base
{
    public partial class ThumbnailRowDefinition : IDisposable
    {
        ThumbnailRowDefinition()
        {
            // Prevent default constructor
        }

        private void FinalizeManagedPart()
        {
        }

        public static ThumbnailRowSizes DefaultSize
        {
            get { return (ThumbnailRowSizes) ThumbnailRows_getDefaultSize(); }
        }

        public static int Count
        {
            get { return (int) ThumbnailRows_getCount(); }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool hasRatingControl(ThumbnailRowSizes s)
        {
            return ThumbnailRows_hasRatingControl((GUI_Common.ThumbnailRowSizes) s);
        }

        public static int labelFontHeight(ThumbnailRowSizes s)
        {
            // The native height is cast to int and returned as it comes from the native call, with
            // no scaling here.
            return (int) ThumbnailRows_labelFontHeight((GUI_Common.ThumbnailRowSizes) s);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool canIncrementSize(ThumbnailRowSizes s)
        {
            return ThumbnailRows_canIncrementSize((GUI_Common.ThumbnailRowSizes) s);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool canDecrementSize(ThumbnailRowSizes s)
        {
            return ThumbnailRows_canDecrementSize((GUI_Common.ThumbnailRowSizes) s);
        }

        public static ThumbnailRowSizes incrementSize(ThumbnailRowSizes s)
        {
            return (ThumbnailRowSizes) ThumbnailRows_incrementSize((GUI_Common.ThumbnailRowSizes) s);
        }

        public static ThumbnailRowSizes decrementSize(ThumbnailRowSizes s)
        {
            return (ThumbnailRowSizes) ThumbnailRows_decrementSize((GUI_Common.ThumbnailRowSizes) s);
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
