/*
 * Owns a native metadata set list and exposes its size, its elements by index, and adding,
 * replacing and removing sets. Each member copies the _list pointer and throws
 * ArgumentNullException when it is null, which is the state once Dispose has run. Dispose clears
 * the list and then deletes it, while Dispose(false) frees nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace pelvavio.Base
{
    public partial class MetaDataListWrapper : IDisposable
    {
        private unsafe GUI_Common.MetaDataSetList* _list;

        /// <summary>
        /// Constructs a MetaDataListWrapper from an XML stream
        /// </summary>
        public MetaDataListWrapper(string xml)
        {
            FromXML(xml);
        }

        /// <summary>
        /// Private, so the only way to build an instance from outside the class is the XML
        /// constructor.
        /// </summary>
        MetaDataListWrapper()
        {
            // Prevent default constructor
        }

        private unsafe void FinalizeManagedPart()
        {
            GUI_Common.MetaDataSetList* set = _list;
            if (set != null)
            {
                MetaDataSetList_clear(set);
                delete_MetaDataSetList(set);
                // Nulling the pointer makes a second Dispose do nothing and turns later member
                // calls into ArgumentNullException.
                _list = null;
            }
        }

        public unsafe int Count
        {
            get
            {
                GUI_Common.MetaDataSetList* list = _list;
                if (list == null)
                {
                    throw new ArgumentNullException();
                }
                return (int)MetaDataSetList_size(list);
            }
        }

        public unsafe MetaDataWrapper this[int index]
        {
            get
            {
                GUI_Common.MetaDataSetList* list = _list;
                if (list == null)
                {
                    throw new ArgumentNullException();
                }
                int count = (int)MetaDataSetList_size(list);
                // Checked at both ends before the index is passed on as unsigned.
                if (index < 0 || index >= count)
                {
                    throw new ArgumentOutOfRangeException();
                }
                // Each call wraps the element pointer in a new MetaDataWrapper.
                // MetaDataWrapper.Dispose clears and deletes the set it holds, so disposing the
                // returned wrapper acts on the list's own element.
                return new MetaDataWrapper(MetaDataSetList_getIndex(_list, (uint)index));
            }
        }

        /// <summary>
        /// Adds a GUI_Common::MetaDataSet to this MetaDataSetList.
        /// </summary>
        public unsafe void addOrReplaceSet(MetaDataWrapper set)
        {
            GUI_Common.MetaDataSetList* list = _list;
            if (list == null)
            {
                throw new ArgumentNullException();
            }
            // The raw native pointer is taken from the wrapper, so a null set fails with
            // NullReferenceException before the native call is reached.
            MetaDataSetList_addOrReplaceSet(list, set.MetaDataSet);
        }

        /// <summary>
        /// Removes a GUI_Common::MetaDataSet from this MetaDataSetList.
        /// </summary>
        public unsafe void removePreset(MetaDataWrapper set)
        {
            GUI_Common.MetaDataSetList* list = _list;
            if (list == null)
            {
                throw new ArgumentNullException();
            }
            MetaDataSetList_removePreset(list, set.MetaDataSet);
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
