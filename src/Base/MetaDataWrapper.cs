using System;
using System.Runtime.InteropServices;
using pelvavio.Interface;

namespace pelvavio.Base
{
    public partial class MetaDataWrapper : IDisposable
    {
        /// <summary>
        /// Native set this wrapper owns; Dispose clears and deletes it, so a pointer handed in must
        /// not be deleted elsewhere as well.
        /// </summary>
        private unsafe GUI_Common.MetaDataSet* _set;

        /// <summary>
        /// A wrapper around FMEditIOMeta GUI_Common::MetaDataSet
        /// </summary>
        public unsafe MetaDataWrapper(GUI_Common.MetaDataSet* set)
        {
            _set = set;
        }
        /// <summary>
        /// Constructs a wrapper around a new FMEditIOMeta GUI_Common::MetaDataSet
        /// </summary>
        public unsafe MetaDataWrapper()
        {
            // Raw storage is obtained first and the native constructor runs in place on it; when
            // allocation yields null the wrapper holds null.
            GUI_Common.MetaDataSet* set = (GUI_Common.MetaDataSet*) getMem(44);
            bool constructed = false;
            try
            {
                if (set != null)
                {
                    _set = new_MetaDataSet(set);
                }
                else
                {
                    _set = null;
                }
                // Set only once construction returned, so the finally block frees the raw block
                // just when the native constructor threw.
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete_MetaDataSet(set);
                }
            }
        }

        private unsafe void FinalizeManagedPart()
        {
            // Copied to a local so the null test and both native calls see the same pointer.
            GUI_Common.MetaDataSet* set = _set;
            if (set != null)
            {
                // Entries are cleared before the set itself is deleted.
                MetaDataSet_clear(set);
                delete_MetaDataSet(set);
                _set = null;
            }
        }

        public unsafe GUI_Common.MetaDataSet* MetaDataSet
        {
            get { return _set; }
        }

        /// <summary>
        /// Queries the GUI_Common::MetaDataSet for whether a MetaData item is checked/selected.
        /// <p>
        /// Corresponding to GUI_Common::MetaDataSet::getChecked.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool getChecked(pelvavio.Interface.MetaDataSetIds item)
        {
            return MetaDataSet_getChecked(_set, (global::MetaDataSetIds) item);
        }

        /// <summary>
        /// Sets whether a particular MetaData item is checked/selected
        /// <p>
        /// Corresponding to GUI_Common::MetaDataSet::setChecked
        /// </summary>
        public unsafe void setChecked(pelvavio.Interface.MetaDataSetIds item, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            MetaDataSet_setChecked(_set, (global::MetaDataSetIds) item, value);
        }

        /// <summary>
        /// Merges a GUI_Common::MetaDataSet into this GUI_Common::MetaDataSet. 
        /// <p>
        /// If MDS_METADATA (MetaDataWrapper) is already selected then it will assimilate it's entries into those of set otherwise it will just overwrite its entirety.
        /// </summary>
        public unsafe void mergeFromSet(MetaDataWrapper set, MetaDataSetMergeOperation op)
        {
            // Both wrappers must still hold live sets; set must not be null.
            MetaDataSet_mergeFromSet(_set, set._set, (GUI_Common.MetaDataSetMergeOperation)op);
        }

        /// <summary>
        /// Static method that creates a GUI_Common::MetaDataSet (wrapped by a MetaDataWrapper) from a IPTCMetaData object.
        /// </summary>
        public static unsafe MetaDataWrapper fromIPTCHandle(IPTC iptc)
        {
            // The returned wrapper owns the new set, so the caller disposes it.
            return new MetaDataWrapper(MetaDataSet_fromIPTCHandle(iptc.Handle()));
        }

        /// <summary>
        /// Queries the underlying GUI_Common::MetaDataSet for equality with another MetaDataWrapper's GUI_Common::MetaDataSet.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsEqualTo(MetaDataWrapper y)
        {
            GUI_Common.MetaDataSet* y1 = y._set;
            // y must not be null; only the native sets are compared, not the wrappers.
            return MetaDataSet_IsEqualTo(_set, y1);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Native memory is released only on an explicit Dispose call.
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
