/*
 * Gives managed wrappers for two native colour-profile objects, a list and a single profile, each
 * holding a raw handle. Each can be built from a typed pointer or an IntPtr and can hand the
 * pointer back in either form. Only the list forwards a call to Module1: erase. Its non-zero
 * result is turned into an exception or a log line through getLastErrorString and
 * InterfaceHelper.ErrorDecoder.
 */
using System;
using pelvavio.Interface;

namespace pelvavio.Interface
{
    public partial class ColorProfileList
    {
        /// <summary>
        /// Raw pointer to the native list; erase leaves it stored, so it keeps its old value after
        /// the native object is erased.
        /// </summary>
        unsafe private __ColorProfileListHandle__* handle;

        unsafe public ColorProfileList(__ColorProfileListHandle__* newHandle)
        {
            handle = newHandle;
        }

        unsafe public ColorProfileList(System.IntPtr newHandle)
        {
            handle = (__ColorProfileListHandle__*)newHandle.ToPointer();
        }

        #pragma warning disable 109
        new public unsafe __ColorProfileListHandle__* Handle()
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
            // The handle is not cleared after the call, unlike the erase methods of CacheDbManager
            // and ColorManager.
            int code = (int)Module1.ColorProfileList_erase(handle);
            if (code != 0)
            {
                // Read only on a non-zero code, then handed to ErrorDecoder with the method name.
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "erase");
            }
        }

        /// <summary>
        /// The engine's text for its last failure.
        /// </summary>
        unsafe public string getLastErrorString()
        {
            return pelvavio.StringConverter.UnMarshalCharPointer(Module1.ColorProfileList_getLastErrorString(handle));
        }
    }

    /// <summary>
    /// Holds only the handle and its conversions; it has no native calls and no error lookup of its
    /// own.
    /// </summary>
    public class ColorProfile
    {
        unsafe private __ColorProfileHandle__* handle;

        unsafe public ColorProfile(__ColorProfileHandle__* newHandle)
        {
            handle = newHandle;
        }

        unsafe public ColorProfile(System.IntPtr newHandle)
        {
            // Reinterprets the IntPtr as the typed pointer, the reverse of ToIntPtr below.
            handle = (__ColorProfileHandle__*)newHandle.ToPointer();
        }

        #pragma warning disable 109
        new public unsafe __ColorProfileHandle__* Handle()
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
    }
}
