/*
 * Wraps two engine objects, a selection and a selection tool, as thin managed classes that each
 * hold one typed native pointer. Each class can be built from that pointer or from an int and can
 * give both forms back, so the handle can pass through code that only takes integers. Work goes
 * through Module1 with the stored handle. On a nonzero return the class reads that object's last
 * error text and passes both to InterfaceHelper.ErrorDecoder with the operation's name.
 */
namespace pelvavio
{
    namespace Interface
    {
        public partial class Selection
        {
            /// <summary>
            /// Native handle that is passed to each Module1 call in this class.
            /// </summary>
            private unsafe dll.__SelectionHandle__* handle;
            public unsafe Selection(dll.__SelectionHandle__* newHandle)
            {
                handle = newHandle;
            }
            /// <summary>
            /// Rebuilds the handle from the integer form that ToInt returns, so the two conversions
            /// round-trip.
            /// </summary>
            public unsafe Selection(int newHandle)
            {
                handle = (dll.__SelectionHandle__*)newHandle;
            }
            public unsafe dll.__SelectionHandle__* Handle()
            {
                return handle;
            }
            public unsafe int ToInt()
            {
                return (int)handle;
            }

            public void _init()
            {
            }
                
            public unsafe void clear()
            {
                System.String internalError;
                // A return of 0 means success; any other value is an error code, which goes with
                // the engine's error text and the name "clear" to ErrorDecoder.
                int ret = Module1.Selection_clear(handle);
                if (ret != 0)
                {
                    internalError = getLastErrorString();
                    InterfaceHelper.ErrorDecoder(ret, internalError,"clear");
                }
            }

            /// <summary>
            /// The engine's text for its last failure.
            /// </summary>
            public unsafe string getLastErrorString()
            {
                return StringConverter.UnMarshalCharPointer(Module1.Selection_getLastErrorString(handle));
            }
        }
    }
}

namespace pelvavio
{
    namespace Interface
    {
        public partial class SelectionTool
        {
            /// <summary>
            /// Same handle scheme as Selection, but typed for the tool's native object.
            /// </summary>
            private unsafe dll.__SelectionToolHandle__* handle;
            public unsafe SelectionTool(dll.__SelectionToolHandle__* newHandle)
            {
                handle = newHandle;
            }
            public unsafe SelectionTool(int newHandle)
            {
                handle = (dll.__SelectionToolHandle__*)newHandle;
            }
            public unsafe dll.__SelectionToolHandle__* Handle()
            {
                return handle;
            }
            public unsafe int ToInt()
            {
                return (int)handle;
            }

            public void _init()
            {
            }
                
            public unsafe void clear()
            {
                System.String internalError;
                // Same zero-means-success check as Selection.clear, but it reads the tool's own
                // error text.
                int ret = Module1.SelectionTool_clear(handle);
                if (ret != 0)
                {
                    internalError = getLastErrorString();
                    InterfaceHelper.ErrorDecoder(ret, internalError,"clear");
                }
            }

            /// <summary>
            /// The engine's text for its last failure.
            /// </summary>
            public unsafe string getLastErrorString()
            {
                return StringConverter.UnMarshalCharPointer(Module1.SelectionTool_getLastErrorString(handle));
            }
        }
    }
}
