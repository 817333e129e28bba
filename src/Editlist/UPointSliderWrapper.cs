/*
 * Exposes a native slider's limits, proposed limits, default value, granularity and mirror flag.
 * The limits come from native getter calls, while DefaultValue, Granularity and Mirror read or
 * write the native object's memory directly at fixed byte offsets. The wrapper does not own the
 * slider, and its Dispose frees nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace pelvavio.Editlist
{
    public partial class UPointSliderWrapper : IDisposable
    {
        private unsafe GUI_Common.UPointSlider* _component;

        public unsafe UPointSliderWrapper(GUI_Common.UPointSlider* upslider)
        {
            _component = upslider;
        }

        private void FinalizeManagedPart()
        {
        }

        public unsafe int MaxValue
        {
            get { return UPointSlider_getMaxValue(_component); }
        }

        public unsafe int MinValue
        {
            get { return UPointSlider_getMinValue(_component); }
        }

        public unsafe int MaxProposedValue
        {
            get { return UPointSlider_getMaxProposedValue(_component); }
        }

        public unsafe int MinProposedValue
        {
            get { return UPointSlider_getMinProposedValue(_component); }
        }

        /// <summary>
        /// This value is read as a float, even though the limits above are int.
        /// </summary>
        public unsafe float DefaultValue
        {
            get
            {
                return *(float*) ((byte*) _component + 192);
            }
        }

        /// <summary>
        /// A constant: every slider is reported as an integer parameter and never as a double one.
        /// </summary>
        public bool IsIntParam
        {
            [return: MarshalAs(UnmanagedType.U1)] get { return true; }
        }

        public bool IsDoubleParam
        {
            [return: MarshalAs(UnmanagedType.U1)] get { return false; }
        }

        public unsafe double Granularity
        {
            get { return *(double*) ((byte*) _component + 16); }
        }

        /// <summary>
        /// Set-only. The value is written straight into native memory, so it takes effect without
        /// any native call.
        /// </summary>
        public unsafe bool Mirror
        {
            [param: MarshalAs(UnmanagedType.U1)] set { *(bool*) ((byte*) _component + 212) = value; }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                FinalizeManagedPart();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
