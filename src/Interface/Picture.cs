/*
 * Wraps a native picture handle on an InterfaceBase and forwards each operation to a single
 * Module1 call that returns an error code. A nonzero code is passed, with the engine's message and
 * the method name, to ErrorDecoder. The Resolution property builds on getResolution: a failed read
 * becomes Resolution.Empty, and a width of -1 becomes 96 by 96.
 */
namespace pelvavio.Interface
{
    using System;
    using System.Runtime.InteropServices;
    
    
    public partial class Picture : InterfaceBase
    {
        /// <summary>
        /// Shared zero-handle instance created on the first read of Empty.
        /// </summary>
        private static Picture _empty;
        
        private unsafe global::__PictureHandle__* handle;
        
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsValid(Picture p)
        {
            if ((p == null))
            {
                return false;
            }
            else
            {
                return (p.ToIntPtr() != System.IntPtr.Zero);
            }
        }
        
        public static Picture Empty
        {
            get
            {
                if ((_empty == null))
                {
                    _empty = new Picture(System.IntPtr.Zero);
                }
                return _empty;
            }
        }
        
        /// <summary>
        /// Any exception from getResolution is caught here and turned into Resolution.Empty. Only
        /// width is tested: when it is -1, both axes are replaced by 96, so a picture without a
        /// resolution reports 96 by 96. Any other pair, such as 300 by 300, is returned as read.
        /// </summary>
        public pelvavio.Base.Resolution Resolution
        {
            get
            {
                int width;
                int height;
                try
                {
                    this.getResolution(out width, out height);
                }
                catch (System.Exception )
                {
                    return pelvavio.Base.Resolution.Empty;
                }
                if ((width == -1))
                {
                    width = 96;
                    height = 96;
                }
                return new pelvavio.Base.Resolution(width, height);
            }
        }
        
        /// <summary>
        /// If the field assignment throws, the finally block disposes the base object before the
        /// exception leaves. When it completes, setupSucceeded is true and the finally block does
        /// nothing.
        /// </summary>
        public unsafe Picture(global::__PictureHandle__* newHandle)
        {
            bool setupSucceeded = false;
            try
            {
                this.handle = newHandle;
                setupSucceeded = true;
            }
            finally
            {
                if ((!(setupSucceeded)))
                {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Same guarded setup as the pointer constructor, starting from an IntPtr; IntPtr.Zero
        /// gives the instance that Empty uses.
        /// </summary>
        public unsafe Picture(System.IntPtr newHandle)
        {
            bool setupSucceeded = false;
            try
            {
                this.handle = ((global::__PictureHandle__*)(newHandle.ToPointer()));
                setupSucceeded = true;
            }
            finally
            {
                if ((!(setupSucceeded)))
                {
                    base.Dispose(true);
                }
            }
        }
        
        public unsafe global::__PictureHandle__* Handle()
        {
            return handle;
        }

        public unsafe System.IntPtr ToIntPtr()
        {
            return new System.IntPtr(handle);
        }

        public void _init()
        {
        }
        
        public unsafe void erase()
        {
            int e = ((int)(global::Module1.Picture_erase(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "erase");
            }
        }
        
        public unsafe void saveIPTC(IPTC iptc)
        {
            // A null iptc is sent as a null handle; setIPTC below does the same.
            int e = ((int)(global::Module1.Picture_saveIPTC(handle, ((iptc != null) 
                            ? iptc.Handle() : null))));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "saveIPTC");
            }
        }
        
        public unsafe void setIPTC(IPTC iptc)
        {
            int e = ((int)(global::Module1.Picture_setIPTC(handle, ((iptc != null) 
                            ? iptc.Handle() : null))));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setIPTC");
            }
        }
        
        public unsafe void rotateImageByFFM([MarshalAs(UnmanagedType.U1)] bool clockwise)
        {
            int e = ((int)(global::Module1.Picture_rotateImageByFFM(handle, clockwise)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "rotateImageByFFM");
            }
        }
        
        public unsafe void resetMetadata()
        {
            int e = ((int)(global::Module1.Picture_resetMetadata(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "resetMetadata");
            }
        }
        
        public void _saveMetadata()
        {
        }
        
        public unsafe void setProtected([MarshalAs(UnmanagedType.U1)] bool isProtected)
        {
            int e = ((int)(global::Module1.Picture_setProtected(handle, isProtected)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setProtected");
            }
        }
        
        public unsafe void getFileThumbnailData(int rowByteCount, System.IntPtr data, int width, int height)
        {
            // data, rowByteCount, width and height go to the engine unchanged. No size check is
            // made on data here, and the caller keeps ownership of the buffer.
            int e = ((int)(global::Module1.Picture_getFileThumbnailData(handle, rowByteCount, ((byte*)(data.ToPointer())), 
                        width, height)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "getFileThumbnailData");
            }
        }

        /// <summary>
        /// The engine's text for its last failure.
        /// </summary>
        public unsafe string getLastErrorString()
        {
            return pelvavio.StringConverter.UnMarshalCharPointer(global::Module1.Picture_getLastErrorString(handle));
        }

        /// <summary>
        /// The resolution of the picture; a width of -1 means that the engine has none.
        /// </summary>
        public unsafe void getResolution(out int width, out int height)
        {
            // w and h start at 0 and are copied to the outs after the error check, so both outs
            // are assigned whenever this returns.
            int w = 0;
            int h = 0;
            int e = ((int)(global::Module1.Picture_getResolution(handle, &w, &h)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "getResolution");
            }
            width = w;
            height = h;
        }
    }
}
