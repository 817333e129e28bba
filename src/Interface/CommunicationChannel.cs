/*
 * Wraps a native communication channel and forwards two operations, erase and shutdown, to Module1
 * using the stored handle. Both follow the same failure path: a non-zero return leads to
 * getLastErrorString and then InterfaceHelper.ErrorDecoder. Neither method clears the handle, so
 * the pointer stays stored after either call.
 */
using System;
using pelvavio.Interface;

namespace pelvavio.Interface
{
    public partial class CommunicationChannel
    {
        /// <summary>
        /// Raw pointer shared by erase, shutdown and getLastErrorString; nothing in this class
        /// changes it after construction.
        /// </summary>
        unsafe private __CommunicationChannelHandle__* handle;

        unsafe public CommunicationChannel(__CommunicationChannelHandle__* newHandle)
        {
            handle = newHandle;
        }

        unsafe public CommunicationChannel(System.IntPtr newHandle)
        {
            handle = (__CommunicationChannelHandle__*)newHandle.ToPointer();
        }

        #pragma warning disable 109
        new public unsafe __CommunicationChannelHandle__* Handle()
        #pragma warning restore 109
        {
		    return handle;
	    }

        #pragma warning disable 109
        new public  unsafe IntPtr ToIntPtr()
        #pragma warning restore 109
        {
            return new System.IntPtr(handle);
        }

        public void _init()
        {
        }

        unsafe public void erase()
        {
            // The handle stays set after erase, so later calls still pass the same pointer.
            int code = (int)Module1.CommunicationChannel_erase(handle);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "erase");
            }
        }

        unsafe public void shutdown()
        {
            // Failure handling matches erase: on a non-zero code the error text is read and
            // decoded, which may throw.
            int code = (int)Module1.CommunicationChannel_shutdown(handle);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "shutdown");
            }
        }

        /// <summary>
        /// The engine's text for its last failure.
        /// </summary>
        unsafe public string getLastErrorString()
        {
            return pelvavio.StringConverter.UnMarshalCharPointer(Module1.CommunicationChannel_getLastErrorString(handle));
        }
    }
}
