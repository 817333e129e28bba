using System;
using System.Runtime.InteropServices;
using pelvavio.Base;
using pelvavio.Interface;

namespace pelvavio.Editlist
{
    public partial class IEditListComponentWrapper : IDisposable
    {
        /// <summary>
        /// Not owned: Dispose never frees it, so the native component must outlive the wrapper.
        /// </summary>
        protected unsafe GUI_Common.IEditListComponent* _component;

        internal unsafe GUI_Common.IEditListComponent* Component
        {
            get { return _component; }
        }

        /// <summary>
        /// Wraps a GUI_Common::IEditListComponent
        /// </summary>
        public unsafe IEditListComponentWrapper(GUI_Common.IEditListComponent* component)
        {
            _component = component;
        }


        private void FinalizeManagedPart()
        {
        }

        /// <summary>
        /// The parent of this IEditListComponent
        /// </summary>
        public unsafe IEditListComponentWrapper Parent
        {
            // Reads the parent reference stored at byte offset 108 of the native object and wraps
            // it.
            get { return correctWrapCPPObject(*(int*) ((byte*) _component + 108)); }
        }

        public unsafe EditListComponentType Type
        {
            // The type tag is read directly at byte offset 88.
            get { return (EditListComponentType) (*(int*) ((byte*) _component + 88)); }
        }

        /// <summary>
        /// The ID supplied to this IEditListComponent by its ListEntryProvider. This is used to 
        /// look up the GUI_Common::ListEntry for the GUI_Common::IEditListComponent.
        /// </summary>
        public unsafe int ID
        {
            // Read directly at byte offset 112 of the native object.
            get { return *(int*) ((byte*) _component + 112); }
        }

        /// <summary>
        /// Queries the index of the GUI_Common::IEditListComponent relative to its parent.
        /// <p>
        /// Corresponding to PELVAVIO_CPP_IF::IfUiComponent::getIndexOfComponentInParent.
        /// </summary>
        public unsafe int getIndexOfComponentInParent()
        {
            return (int) IEditListComponent_getIndexOfComponentInParent(_component);
        }

        /// <summary>
        /// Searches for a GUI_Common::IEditListComponent by its GUI handle, wrapped in an object.
        /// It returns null if no GUI_Common::IEditListComponent is found with the given GUI handle.
        /// <p>
        /// Corresponding to PELVAVIO_CPP_IF::IfUiComponent::searchHandle
        /// </summary>
        public unsafe IEditListComponentWrapper searchHandle(object handle)
        {
            // Only exact FilterStep or Filter types match; a subclass or any other object returns
            // null.
            if (handle.GetType() == typeof (FilterStep))
            {
                return correctWrapCPPObject(
                    IEditListComponent_searchHandle(_component, (void*) (handle as FilterStep).Handle()));
            }
            if (handle.GetType() == typeof (Filter))
            {
                return correctWrapCPPObject(
                    IEditListComponent_searchHandle(_component, (void*) (handle as Filter).Handle()));
            }

            return null;
        }

        /// <summary>
        /// Tests whether the GUI_Common::IEditListComponent is turned OFF. 
        /// <p>
        /// Corresponding to the PELVAVIO_CPP_IF::IfHistoryComponents::isOff
        /// </summary>
        public virtual unsafe bool Off
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return IEditListComponent_isOff(_component); }
        }

        /// <summary>
        /// Tests for equality between this and another IEditListComponentWrapper.
        /// <p>
        /// Corresponding to the GUI_Common::IEditListComponent::equalityInterface
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool
            operator ==(IEditListComponentWrapper a, IEditListComponentWrapper b)
        {
            // object.Equals is used so null tests do not call this operator again.
            if (object.Equals(a, null) && object.Equals(b, null))
            {
                return true;
            }
            else if (object.Equals(a, null))
            {
                return false;
            }
            else if (object.Equals(b, null))
            {
                return false;
            }
            else
            {
                GUI_Common.IEditListComponent* b1 = b._component;
                GUI_Common.IEditListComponent* a1 = a._component;
                // Equal only for the same native pointer with the same ID and type; two wrappers
                // of one object compare equal. Equals and GetHashCode are not overridden here.
                return
                    a1 == b1 && *(int*) ((byte*) a1 + 112) == *(int*) ((byte*) b1 + 112) &&
                    *(int*) ((byte*) a1 + 88) == *(int*) ((byte*) b1 + 88);
            }
        }

        public static bool operator !=(IEditListComponentWrapper a, IEditListComponentWrapper b)
        {
            return !(a == b);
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
