using System;
using System.Runtime.InteropServices;

namespace pelvavio.Base
{
    public partial class ResizeWrapper : IDisposable
    {
        /// <summary>
        /// Native resize object; all getters and setters dereference it directly, so it must be set
        /// before any call.
        /// </summary>
        private unsafe GUI_Common.ResizeFilterWrapper* _imp;

        private unsafe void FinalizeManagedPart()
        {
            GUI_Common.ResizeFilterWrapper* imp = _imp;
            if (imp != null)
            {
                // The native object is released first and then its memory freed; both steps run
                // only for a non-null pointer.
                ResizeClientWrapper_delete(imp);
                delete_ResizeClientWrapper(imp);
                _imp = null;
            }
        }

        /// <summary>
        /// Passes the width in to the GUI_Common::ResizeFilterWrapper.
        /// </summary>
        public unsafe void setWidthIn(double value)
        {
            ResizeClientWrapper_setWidthIn(_imp, value);
        }

        /// <summary>
        /// Passes the height in to the GUI_Common::ResizeFilterWrapper.
        /// </summary>
        public unsafe void setHeightIn(double value)
        {
            ResizeClientWrapper_setHeightIn(_imp, value);
        }

        /// <summary>
        /// Passes the width out to the GUI_Common::ResizeFilterWrapper.
        /// </summary>
        public unsafe void setWidthOut(double value)
        {
            ResizeClientWrapper_setWidthOut(_imp, value);
        }

        /// <summary>
        /// Passes the height out to the GUI_Common::ResizeFilterWrapper.
        /// </summary>
        public unsafe void setHeightOut(double value)
        {
            ResizeClientWrapper_setHeightOut(_imp, value);
        }

        // Sets the resample resolution in dots per inch.
        public unsafe void setResolution(double value)
        {
            ResizeClientWrapper_setResolution(_imp, value);
        }

        // Sets whether or not the resolution in dots per inch is linked to the output size in
        // pixels
        public unsafe void setChangeMode(ResizeChangeMode mode)
        {
            ResizeClientWrapper_setChangeMode(_imp, (GUI_Common.ResizeChangeMode) mode);
        }

        /// <summary>
        /// Sets the current chosen unit for input size.
        /// </summary>
        public unsafe void setUnitIn(ResizeUnitIn unit)
        {
            ResizeClientWrapper_setUnitIn(_imp, (GUI_Common.ResizeUnitIn) unit);
        }

        /// <summary>
        /// Sets the current chosen unit for output size.
        /// </summary>
        public unsafe void setUnitOut(ResizeUnitOut unit)
        {
            ResizeClientWrapper_setUnitOut(_imp, (GUI_Common.ResizeUnitOut) unit);
        }

        /// <summary>
        /// Sets the current chosen unit for resolution.
        /// </summary>
        public unsafe void setUnitResolution(ResizeUnitResolution unit)
        {
            ResizeClientWrapper_setUnitResolution(_imp, (GUI_Common.ResizeUnitResolution) unit);
        }

        // Sets the width/height size lock
        public unsafe void setLink([MarshalAs(UnmanagedType.U1)] bool value)
        {
            ResizeClientWrapper_setLink(_imp, value);
        }


        /// <summary>
        /// Retrieves the width in from the GUI_Common::ResizeFilterWrapper.
        /// </summary>
        public unsafe double getWidthIn()
        {
            return ResizeClientWrapper_getWidthIn(_imp);
        }

        /// <summary>
        /// Retrieves the height in from the GUI_Common::ResizeFilterWrapper.
        /// </summary>
        public unsafe double getHeightIn()
        {
            return ResizeClientWrapper_getHeightIn(_imp);
        }

        /// <summary>
        /// Retrieves the width out from the GUI_Common::ResizeFilterWrapper.
        /// </summary>
        public unsafe double getWidthOut()
        {
            return ResizeClientWrapper_getWidthOut(_imp);
        }

        /// <summary>
        /// Retrieves the height out from the GUI_Common::ResizeFilterWrapper.
        /// </summary>
        public unsafe double getHeightOut()
        {
            return ResizeClientWrapper_getHeightOut(_imp);
        }

        /// <summary>
        /// Retrieves the requested resolution in dots per inch as a floating point number from 
        /// the GUI_Common::ResizeFilterWrapper.
        /// </summary>
        public unsafe double getResolution()
        {
            return ResizeClientWrapper_getResolution(_imp);
        }

        /// <summary>
        /// Retrieve how the resolution is related to output size in pixels from the 
        /// GUI_Common::ResizeFilterWrapper.
        /// </summary>
        public unsafe ResizeChangeMode getChangeMode()
        {
            return (ResizeChangeMode) ResizeClientWrapper_getChangeMode(_imp);
        }

        /// <summary>
        /// Retrieve the current chosen unit for the input size from the 
        /// GUI_Common::ResizeFilterWrapper.
        /// </summary>
        public unsafe ResizeUnitIn getUnitIn()
        {
            return (ResizeUnitIn) ResizeClientWrapper_getUnitIn(_imp);
        }

        /// <summary>
        /// Retrieve the current chosen unit for the output size from the 
        /// GUI_Common::ResizeFilterWrapper.
        /// </summary>
        public unsafe ResizeUnitOut getUnitOut()
        {
            return (ResizeUnitOut) ResizeClientWrapper_getUnitOut(_imp);
        }

        /// <summary>
        /// Retrieve the current chosen unit for the resolution from the 
        /// GUI_Common::ResizeFilterWrapper.
        /// </summary>
        public unsafe ResizeUnitResolution getUnitResolution()
        {
            return (ResizeUnitResolution) ResizeClientWrapper_getUnitResolution(_imp);
        }

        //  Retrieve the width/height link
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool getLink()
        {
            return ResizeClientWrapper_getLink(_imp);
        }

        /// <summary>
        /// Retrieve the current file size in bytes from the GUI_Common::ResizeFilterWrapper.
        /// </summary>
        public unsafe double getFileSize()
        {
            return ResizeClientWrapper_getFileSize(_imp);
        }

        // Retrieve the minimum input width in inches
        public unsafe double getMinWidthIn()
        {
            return ResizeClientWrapper_getMinWidthIn(_imp);
        }

        // Retrieve the maximum input width in inches
        public unsafe double getMaxWidthIn()
        {
            return ResizeClientWrapper_getMaxWidthIn(_imp);
        }

        // Retrieve the minimum input height in inches
        public unsafe double getMinHeightIn()
        {
            return ResizeClientWrapper_getMinHeightIn(_imp);
        }

        // Retrieve the maximum input height in inches
        public unsafe double getMaxHeightIn()
        {
            return ResizeClientWrapper_getMaxHeightIn(_imp);
        }

        // Retrieve the minimum output width in inches
        public unsafe double getMinWidthOut()
        {
            return ResizeClientWrapper_getMinWidthOut(_imp);
        }

        // Retrieve the maximum output width in inches
        public unsafe double getMaxWidthOut()
        {
            return ResizeClientWrapper_getMaxWidthOut(_imp);
        }

        // Retrieve the minimum output height in inches
        public unsafe double getMinHeightOut()
        {
            return ResizeClientWrapper_getMinHeightOut(_imp);
        }

        // Retrieve the maximum output height in inches
        public unsafe double getMaxHeightOut()
        {
            return ResizeClientWrapper_getMaxHeightOut(_imp);
        }

        // Retrieve the minimum resample resolution in dots per inch
        public unsafe double getMinResolution()
        {
            return ResizeClientWrapper_getMinResolution(_imp);
        }

        // Retrieve the maximum resample resolution in dots per inch
        public unsafe double getMaxResolution()
        {
            return ResizeClientWrapper_getMaxResolution(_imp);
        }

        /// <summary>
        /// Pushes the values set through this wrapper into the native filter.
        /// </summary>
        public unsafe void paramsToFilter()
        {
            ResizeClientWrapper_paramsToFilter(_imp);
        }

        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Does the same work as FinalizeManagedPart, only when Dispose is called
                // explicitly.
                GUI_Common.ResizeFilterWrapper* imp = _imp;
                if (imp != null)
                {
                    ResizeClientWrapper_delete(imp);
                    delete_ResizeClientWrapper(imp);
                    _imp = null;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
