/*
 * Wraps a native cache database object behind a raw handle. Each method forwards one setting or
 * clear request to the matching Module1 function. Every forwarding method follows the same steps:
 * it calls the native function with the handle and treats a non-zero return as failure. On failure
 * it reads the engine's last error text and hands the code, the text and the method name to
 * InterfaceHelper.ErrorDecoder, which may throw. eraseCacheDbManager ends the wrapper's use of the
 * native object by clearing the handle.
 */
using System;
using pelvavio.Interface;

namespace pelvavio.Interface
{
    public partial class CacheDbManager
    {
        /// <summary>
        /// Raw pointer to the native object. Every method below passes it unchanged, and
        /// eraseCacheDbManager sets it to null.
        /// </summary>
        unsafe private __CacheDbManagerHandle__* handle;

        /// <summary>
        /// Stores the pointer as given, with no null check.
        /// </summary>
        unsafe public CacheDbManager(__CacheDbManagerHandle__* newHandle)
        {
            handle = newHandle;
        }

        unsafe public CacheDbManager(System.IntPtr newHandle)
        {
            // Rebuilds the typed pointer from an IntPtr, so a value produced by ToIntPtr wraps the
            // same native object again.
            handle = (__CacheDbManagerHandle__*)newHandle.ToPointer();
        }

        #pragma warning disable 109
        new public unsafe __CacheDbManagerHandle__* Handle()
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

        unsafe public void setImageCacheEnabled(int value)
        {
            // Zero means success; any other value is an error code for ErrorDecoder.
            int code = (int)Module1.CacheDbManager_setImageCacheEnabled(handle, value);
            if (code != 0)
            {
                // Fetched only when the call failed. ErrorDecoder throws for the codes it lists or
                // for any non-empty text; otherwise it only logs to the console and returns.
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setImageCacheEnabled");
            }
        }

        unsafe public void setMaximumMegabytes(int value)
        {
            int code = (int)Module1.CacheDbManager_setMaximumMegabytes(handle, value);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setMaximumMegabytes");
            }
        }

        unsafe public void clearCache()
        {
            int code = (int)Module1.CacheDbManager_clearCache(handle);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "clearCache");
            }
        }

        unsafe public void clearCacheForThumbnails()
        {
            int code = (int)Module1.CacheDbManager_clearCacheForThumbnails(handle);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "clearCacheForThumbnails");
            }
        }

        unsafe public void eraseCacheDbManager()
        {
            int code = (int)Module1.CacheDbManager_eraseCacheDbManager(handle);
            // Cleared whatever the return code, so every later call on this instance passes a null
            // handle, including the error lookup just below.
            handle=null;
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "eraseCacheDbManager");
            }
        }

        /// <summary>
        /// The engine's text for its last failure.
        /// </summary>
        unsafe public string getLastErrorString()
        {
            return pelvavio.StringConverter.UnMarshalCharPointer(Module1.CacheDbManager_getLastErrorString(handle));
        }
    }
}
