/*
 * Pairs a filter with a native CCP filter object, built over that filter's handle and a point
 * list, and asks that object for the first selected point. The constructor allocates raw memory,
 * constructs the native object in it, and deletes it again if construction throws. Dispose(true)
 * deletes it once and nulls the field.
 */
using System;
using System.Runtime.InteropServices;
using pelvavio.Base;
using pelvavio.Editlist;

namespace pelvavio.Interface
{
    public partial class CCPFilter : Filter, IDisposable
    {
        /// <summary>
        /// Native filter object; Dispose deletes it.
        /// </summary>
        private unsafe PELVAVIO_CPP_IF.IfCCPFilter* _component;

        public unsafe CCPFilter(Filter filter, UPointListWrapper uplist)
            : base(filter.Handle())
        {
            // If the allocation returns null, _component stays null and no native object is built.
            PELVAVIO_CPP_IF.IfCCPFilter* component = (PELVAVIO_CPP_IF.IfCCPFilter*) getMem(28);
            bool constructed = false;
            try
            {
                if (component != null)
                {
                    _component = new_IfCCPFilter(component, filter.Handle(),
                        (GUI_Common.UPointList*) uplist.Component);
                }
                else
                {
                    _component = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete_IfCCPFilter(component);
                }
            }
        }

        private void FinalizeManagedPart()
        {
        }

        public unsafe UPointWrapper getFirstSelectedUPoint()
        {
            GUI_Common.UPoint* _local = CCPFilter_getFirstSelectedUPoint(_component);
            // A null native result becomes null, not a wrapper over a null pointer.
            if (_local == null) { return null; }
            return new UPointWrapper(_local);
        }

        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The null check makes repeated Dispose calls do nothing.
            if (disposing && _component != null)
            {
                delete_IfCCPFilter(_component);
                _component = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
