/*
 * A read-only view of a native point description's sliders: the count and one slider wrapper per
 * index. It takes no ownership, since disposing frees nothing.
 */
using System;
using System.Runtime.InteropServices;
using pelvavio.Base;

namespace pelvavio.Editlist
{
    public partial class UPointDescriptionWrapper : IDisposable
    {
        private unsafe GUI_Common.UPointDescription* _component;

        public unsafe UPointDescriptionWrapper(GUI_Common.UPointDescription* updesc)
        {
            _component = updesc;
        }

        private void FinalizeManagedPart()
        {
        }

        public unsafe int SliderCount
        {
            get { return (int) UPointDescription_getSliderCount(_component); }
        }

        public unsafe UPointSliderWrapper this[int index]
        {
            // There is no range check here. The index is cast to uint, so -1 reaches the native
            // call as 4294967295, and each access returns a new wrapper.
            get { return new UPointSliderWrapper(UPointDescription_getSlider(_component, (uint) index)); }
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
