/*
 * Wraps a native colour-management object and forwards default rendering intent, default RGB and
 * CMYK profile ids, and two on/off switches to Module1. Each setter calls the native function with
 * the stored handle and casts the result to int. A non-zero result triggers a lookup of the
 * engine's last error text, and the code, the text and the method name go to
 * InterfaceHelper.ErrorDecoder. Calls must come before eraseColorManager, which nulls the handle.
 */
using System;
using System.Runtime.InteropServices;
using pelvavio.Interface;

namespace pelvavio.Interface
{
    public partial class ColorManager
    {
        /// <summary>
        /// Raw pointer to the native colour manager, shared by every call in this class and nulled
        /// by eraseColorManager.
        /// </summary>
        unsafe private __ColorManagerHandle__* handle;

        unsafe public ColorManager(__ColorManagerHandle__* newHandle)
        {
            handle = newHandle;
        }

        unsafe public ColorManager(System.IntPtr newHandle)
        {
            // Converts an IntPtr back to the typed pointer; ToIntPtr performs the reverse step, so
            // both forms refer to the same native object.
            handle = (__ColorManagerHandle__*)newHandle.ToPointer();
        }

        #pragma warning disable 109
        new public unsafe __ColorManagerHandle__* Handle()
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

        unsafe public void eraseColorManager()
        {
            int code = (int)Module1.ColorManager_eraseColorManager(handle);
            // Set to null right after the native erase, before the return code is checked, so the
            // error lookup below and any later call pass a null handle.
            handle=null;
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "eraseColorManager");
            }
        }

        unsafe public void setDefaultRenderingIntent(CM_RenderingIntent intent)
        {
            // The managed CM_RenderingIntent is cast to the native enum by numeric value, so each
            // intent must carry the same number in both enums.
            int code = (int)Module1.ColorManager_setDefaultRenderingIntent(handle, (global::CM_RenderingIntent)intent);
            // A non-zero code is decoded below; ErrorDecoder throws for known codes or non-empty
            // text, and otherwise returns after logging.
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setDefaultRenderingIntent");
            }
        }

        unsafe public void setDefaultRgbProfileId(int id)
        {
            // The id is passed through unchecked; any range rule is left to the native side.
            int code = (int)Module1.ColorManager_setDefaultRgbProfileId(handle, id);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setDefaultRgbProfileId");
            }
        }

        unsafe public void setDefaultCmykProfileId(int id)
        {
            // Passed through exactly like the RGB id above, with the same error handling.
            int code = (int)Module1.ColorManager_setDefaultCmykProfileId(handle, id);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setDefaultCmykProfileId");
            }
        }

        unsafe public void setOverrideEmbeddedProfiles([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
        {
            // The bool goes straight to the native setter; no conversion happens in this method.
            int code = (int)Module1.ColorManager_setOverrideEmbeddedProfiles(handle, value);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setOverrideEmbeddedProfiles");
            }
        }

        /// <summary>
        /// Takes the same path as setOverrideEmbeddedProfiles, with only the native function
        /// differing.
        /// </summary>
        unsafe public void setBlackPointCorrectionOn([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
        {
            int code = (int)Module1.ColorManager_setBlackPointCorrectionOn(handle, value);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setBlackPointCorrectionOn");
            }
        }

        /// <summary>
        /// The engine's text for its last failure.
        /// </summary>
        unsafe public string getLastErrorString()
        {
            return pelvavio.StringConverter.UnMarshalCharPointer(Module1.ColorManager_getLastErrorString(handle));
        }
    }
}
