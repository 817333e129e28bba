/*
 * Wraps a native UPointDescriptionList pointer. Each static property fetches one of several native
 * description lists and wraps it in a new instance on every read. Callers then check IsEmpty, read
 * the count and fetch entries by index. An instance made with the public parameterless constructor
 * holds a null pointer, and disposal does no work.
 */
namespace pelvavio.Editlist
{
    public class UPointDescriptionListWrapper : System.IDisposable
    {
        /// <summary>
        /// Null for instances made by the public constructor; only the private constructor sets it.
        /// </summary>
        private unsafe GUI_Common.UPointDescriptionList* _component;

        public UPointDescriptionListWrapper()
        {
        }

        private unsafe UPointDescriptionListWrapper(GUI_Common.UPointDescriptionList* component)
        {
            _component = component;
        }

        private void Release()
        {
        }

        public static unsafe UPointDescriptionListWrapper CCPDescriptions
        {
            get
            {
                return new UPointDescriptionListWrapper(Module1.UPointDescriptionList_getCCPDescriptions());
            }
        }

        public static unsafe UPointDescriptionListWrapper BPDescriptions
        {
            get
            {
                return new UPointDescriptionListWrapper(Module1.UPointDescriptionList_getBPDescriptions());
            }
        }

        public static unsafe UPointDescriptionListWrapper WPDescriptions
        {
            get
            {
                return new UPointDescriptionListWrapper(Module1.UPointDescriptionList_getWPDescriptions());
            }
        }

        public static unsafe UPointDescriptionListWrapper NPDescriptions
        {
            get
            {
                return new UPointDescriptionListWrapper(Module1.UPointDescriptionList_getNPDescriptions());
            }
        }

        public static unsafe UPointDescriptionListWrapper BPNPWPDescriptions
        {
            get
            {
                return new UPointDescriptionListWrapper(Module1.UPointDescriptionList_getBPNPWPDescriptions());
            }
        }

        public static unsafe UPointDescriptionListWrapper RedEyeDescriptions
        {
            get
            {
                return new UPointDescriptionListWrapper(Module1.UPointDescriptionList_getRedEyeDescriptions());
            }
        }

        public static unsafe UPointDescriptionListWrapper SelectionDescriptions
        {
            get
            {
                return new UPointDescriptionListWrapper(Module1.UPointDescriptionList_getSelectionDescriptions());
            }
        }

        public unsafe bool IsEmpty
        {
            get
            {
                // Copies the field to a local and returns true for a null pointer, so a
                // default-constructed wrapper counts as empty without a native call.
                GUI_Common.UPointDescriptionList* _component;
                _component = this._component;
                if (_component == null)
                    return true;
                return Module1.UPointDescriptionList_isEmpty(_component);
            }
        }

        public unsafe int UPointDescriptionCount
        {
            get
            {
                // Passes the pointer without a null check, and the native unsigned count is cast
                // to int.
                return (int)Module1.UPointDescriptionList_getUPointDescriptionCount(_component);
            }
        }

        /// <summary>
        /// The index is cast to uint, so a negative value becomes large: -1 becomes 4294967295.
        /// Keep 0 &lt;= index &lt; UPointDescriptionCount. Each call returns a new wrapper.
        /// </summary>
        public unsafe UPointDescriptionWrapper getUPointDescription(int index)
        {
            return new UPointDescriptionWrapper(Module1.UPointDescriptionList_getUPointDescription(_component, (uint)(index)));
        }

        /// <summary>
        /// Empty, so Dispose releases nothing, including the lists returned by the static getters.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            {
                this.Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

    }
}
