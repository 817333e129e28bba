/*
 * Wraps the native engine object and exposes setters for logging, the active filter chain, tonal
 * points, contrast clipping, eyedropper size and overlay colour and opacity. Each instance setter
 * passes the stored handle and its arguments to the matching Module1 function and treats a
 * non-zero result as failure. On failure it reads the engine's last error text and passes the
 * code, the text and the method name to InterfaceHelper.ErrorDecoder. setNumberOfOpenPictures is
 * static, so it has no handle from which to fetch error text.
 */
using System;
using pelvavio.Interface;


namespace pelvavio.Interface
{
    public partial class Engine
    {
        /// <summary>
        /// Raw pointer used by every instance method. eraseEngine sets it to null; the static
        /// setNumberOfOpenPictures does not use it.
        /// </summary>
        unsafe private __EngineHandle__* handle;

        public unsafe Engine(__EngineHandle__* newHandle)
        {
            handle = newHandle;
        }

        public unsafe Engine(System.IntPtr newHandle)
        {
            // Reads the typed pointer out of an IntPtr; ToIntPtr gives the same value back.
            handle = (__EngineHandle__*)newHandle.ToPointer();
        }

    #pragma warning disable 109
        new public unsafe __EngineHandle__* Handle()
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

        unsafe public void eraseEngine()
        {
            // Erases the native engine; the handle is cleared on the next line whether or not this
            // succeeded.
            int code = (int)Module1.Engine_eraseEngine(handle);
            // From here on, every call on this instance, including the error lookup below, passes
            // a null handle.
            handle=null;
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "eraseEngine");
            }
        }
       
        public static void setNumberOfOpenPictures(int openPictures)
        {
            // Static and handle-free, so this setting is not tied to any Engine instance.
            int code = (int)Module1.Engine_setNumberOfOpenPictures(openPictures);
            if (code != 0)
            {
                // An empty string is passed because there is no handle for an error lookup. For a
                // code outside ErrorDecoder's listed cases this means no exception: for example,
                // an unlisted code with "" only writes a console line and returns.
                pelvavio.InterfaceHelper.ErrorDecoder(code, "", "setNumberOfOpenPictures");
            }
        }

        /// <summary>
        /// Facility values go to native unchanged. setLogFacilityOff uses the same call shape, so
        /// the two form an on/off pair.
        /// </summary>
        unsafe public void setLogFacilityOn(int facility)
        {
            int code = (int)Module1.Engine_setLogFacilityOn(handle, facility);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setLogFacilityOn");
            }
        }

        unsafe public void setLogFacilityOff(int facility)
        {
            int code = (int)Module1.Engine_setLogFacilityOff(handle, facility);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setLogFacilityOff");
            }
        }

        /// <summary>
        /// Like the facility pair, setLogLevelOn and setLogLevelOff pass the level through
        /// unchanged.
        /// </summary>
        unsafe public void setLogLevelOn(int level)
        {
            int code = (int)Module1.Engine_setLogLevelOn(handle, level);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setLogLevelOn");
            }
        }

        unsafe public void setLogLevelOff(int level)
        {
            int code = (int)Module1.Engine_setLogLevelOff(handle, level);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setLogLevelOff");
            }
        }

        unsafe public void setActiveFilterChain(FilterChain filterChain)
        {
            // A null FilterChain becomes a null native pointer, so the native side decides what no
            // active chain means. Otherwise the chain's own handle is passed.
            int code = (int)Module1.Engine_setActiveFilterChain(handle, filterChain != null ? filterChain.Handle() : null);

            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setActiveFilterChain");
            }
        }

        unsafe public void setD1x10MP(int D1x10MP)
        {
            // The int is forwarded as-is, with the same error path as the other setters.
            int code = (int)Module1.Engine_setD1x10MP(handle, D1x10MP);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setD1x10MP");
            }
        }

        unsafe public void setBlackPoint(double r, double g, double b)
        {
            // The three channel values are passed in r, g, b order; setWhitePoint and
            // setNeutralPoint take the same shape.
            int code = (int)Module1.Engine_setBlackPoint(handle, r, g, b);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setBlackPoint");
            }
        }

        unsafe public void setWhitePoint(double r, double g, double b)
        {
            int code = (int)Module1.Engine_setWhitePoint(handle, r, g, b);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setWhitePoint");
            }
        }

        unsafe public void setNeutralPoint(double r, double g, double b)
        {
            int code = (int)Module1.Engine_setNeutralPoint(handle, r, g, b);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setNeutralPoint");
            }
        }

        unsafe public void setBlackContrastClip(double blackContrastClip)
        {
            // The value is forwarded unchecked; setWhiteContrastClip does the same for the other
            // end.
            int code = (int)Module1.Engine_setBlackContrastClip(handle, blackContrastClip);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setBlackContrastClip");
            }
        }

        unsafe public void setWhiteContrastClip(double whiteContrastClip)
        {
            int code = (int)Module1.Engine_setWhiteContrastClip(handle, whiteContrastClip);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setWhiteContrastClip");
            }
        }

        unsafe public void setEyedropperSampleSize(int dropperSize)
        {
            // The size is passed through without range checks.
            int code = (int)Module1.Engine_setEyedropperSampleSize(handle, dropperSize);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setEyedropperSampleSize");
            }
        }

        unsafe public void setOverlayColor(double red, double green, double blue)
        {
            // Same three-double shape as the point setters; the alpha is set separately by
            // setOverlayOpacity.
            int code = (int)Module1.Engine_setOverlayColor(handle, red, green, blue);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setOverlayColor");
            }
        }

        unsafe public void setOverlayOpacity(int opacity)
        {
            // Opacity is an int forwarded unchanged to native.
            int code = (int)Module1.Engine_setOverlayOpacity(handle, opacity);
            if (code != 0)
            {
                string errorString = getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(code, errorString, "setOverlayOpacity");
            }
        }

        /// <summary>
        /// The engine's text for its last failure.
        /// </summary>
        unsafe public string getLastErrorString()
        {
            // Native char pointer turned into a managed string. The setters call this only after a
            // non-zero code.
            return pelvavio.StringConverter.UnMarshalCharPointer(Module1.Engine_getLastErrorString(handle));
        }
    }
}
