/*
 * Wraps a native SavePicture handle on an InterfaceBase, forwarding save actions and reads and
 * writes of integer and double parameters to Module1 calls. GetIpmParameter and SetIpmParameter
 * map an IPMParameter onto getIntegerSave, getDoubleSave and the matching setters, handling only
 * BOOL, INT and DOUBLE. Unlike Filter, the typed getters here send every nonzero code to
 * ErrorDecoder instead of returning it. A parameter's Type is therefore never changed to mark a
 * failed read.
 */
namespace pelvavio.Interface
{
    using System;
    using System.Runtime.InteropServices;
    
    
    public partial class SavePicture : InterfaceBase
    {
        /// <summary>
        /// Native handle that every call acts on; IsValid rejects a zero value.
        /// </summary>
        private unsafe global::__SavePictureHandle__* handle;
        
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsValid(SavePicture sp)
        {
            if ((sp == null))
            {
                return false;
            }
            else
            {
                return (sp.ToIntPtr() != System.IntPtr.Zero);
            }
        }
        
        /// <summary>
        /// Skips the _acceptButton and _cancelButton handles and any handle starting with XXX,
        /// returning the parameter unchanged for them. BOOL reads an integer and treats any nonzero
        /// value as true. INT and DOUBLE are copied straight in, and every other type is left as
        /// given.
        /// </summary>
        public pelvavio.Interface.Types.IPMParameter GetIpmParameter(string parameterHandle, pelvavio.Interface.Types.IPMParameter parameter)
        {
            if ((((parameterHandle.CompareTo("_acceptButton") != 0) 
                        && ((parameterHandle.CompareTo("_cancelButton") != 0) 
                        && !(parameterHandle.StartsWith("XXX"))))))
            {
                pelvavio.Interface.Types.IPMParameterType pf = parameter.Type;
                if ((pf != pelvavio.Interface.Types.IPMParameterType.BOOL))
                {
                    if ((pf != pelvavio.Interface.Types.IPMParameterType.INT))
                    {
                        if ((pf == pelvavio.Interface.Types.IPMParameterType.DOUBLE))
                        {
                            parameter.Value.aDouble = this.getDoubleSave(parameterHandle);
                        }
                    }
                    else
                    {
                        parameter.Value.aInt = this.getIntegerSave(parameterHandle);
                    }
                }
                else
                {
                    parameter.Value.aBool = (this.getIntegerSave(parameterHandle) != 0);
                }
            }
            return parameter;
        }
        
        /// <summary>
        /// Writes only BOOL, INT and DOUBLE; other types make no engine call. Unlike the getter, no
        /// handle is skipped, so button handles and XXX-prefixed handles are sent to the engine as
        /// they are.
        /// </summary>
        public void SetIpmParameter(string parameterHandle, pelvavio.Interface.Types.IPMParameter parameter)
        {
            pelvavio.Interface.Types.IPMParameterType pf = parameter.Type;
            if ((pf != pelvavio.Interface.Types.IPMParameterType.BOOL))
            {
                if ((pf != pelvavio.Interface.Types.IPMParameterType.INT))
                {
                    if ((pf == pelvavio.Interface.Types.IPMParameterType.DOUBLE))
                    {
                        this.setDoubleSave(parameterHandle, parameter.Value.aDouble);
                    }
                }
                else
                {
                    this.setIntegerSave(parameterHandle, parameter.Value.aInt);
                }
            }
            else
            {
                // true is written as 1 and false as 0, the same encoding the getter reads back
                // with its nonzero test.
                if ((parameter.Value.aBool != false))
                {
                    this.setIntegerSave(parameterHandle, 1);
                }
                else
                {
                    this.setIntegerSave(parameterHandle, 0);
                }
            }
        }
        
        /// <summary>
        /// If assigning the handle throws, the finally block disposes the InterfaceBase part before
        /// the exception leaves; otherwise it does nothing.
        /// </summary>
        public unsafe SavePicture(global::__SavePictureHandle__* newHandle)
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
        /// Same guarded setup as the pointer constructor, starting from an IntPtr.
        /// </summary>
        public unsafe SavePicture(System.IntPtr newHandle)
        {
            bool setupSucceeded = false;
            try
            {
                this.handle = ((global::__SavePictureHandle__*)(newHandle.ToPointer()));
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
        
        public unsafe global::__SavePictureHandle__* Handle()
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
        
        public unsafe void eraseSave()
        {
            int e = ((int)(global::Module1.SavePicture_eraseSave(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "eraseSave");
            }
        }
        
        public unsafe void save()
        {
            int e = ((int)(global::Module1.SavePicture_save(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "save");
            }
        }
        
        public unsafe void saveWithCache()
        {
            int e = ((int)(global::Module1.SavePicture_saveWithCache(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "saveWithCache");
            }
        }
        
        public unsafe void saveTemporarily()
        {
            int e = ((int)(global::Module1.SavePicture_saveTemporarily(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "saveTemporarily");
            }
        }
        
        public unsafe void copyUsedParametersTo(SavePicture dst)
        {
            // A null dst is sent as a null handle.
            int e = ((int)(global::Module1.SavePicture_copyUsedParametersTo(handle, ((dst != null) 
                            ? dst.handle : null))));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "copyUsedParametersTo");
            }
        }

        /// <summary>
        /// The engine's text for its last failure.
        /// </summary>
        public unsafe string getLastErrorString()
        {
            return pelvavio.StringConverter.UnMarshalCharPointer(global::Module1.SavePicture_getLastErrorString(handle));
        }

        public unsafe double getDoubleSave(string parameterHandle)
        {
            // value starts at 0; after a nonzero code, ErrorDecoder is called and, if it returns,
            // whatever value holds is returned.
            double value = 0;
            int e = ((int)(global::Module1.SavePicture_getDoubleSave(handle, parameterHandle, &value)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "getDoubleSave");
            }
            return value;
        }

        public unsafe int getIntegerSave(string parameterHandle)
        {
            // Same pattern as getDoubleSave; GetIpmParameter uses this for both BOOL and INT.
            int value = 0;
            int e = ((int)(global::Module1.SavePicture_getIntegerSave(handle, parameterHandle, &value)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "getIntegerSave");
            }
            return value;
        }

        public unsafe void setDoubleSave(string parameterHandle, double value)
        {
            int e = ((int)(global::Module1.SavePicture_setDoubleSave(handle, parameterHandle, value)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setDoubleSave");
            }
        }

        public unsafe void setIntegerSave(string parameterHandle, int value)
        {
            int e = ((int)(global::Module1.SavePicture_setIntegerSave(handle, parameterHandle, value)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setIntegerSave");
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isParameterEnabled(string ctrlId)
        {
            // enabled starts false. Unlike Filter.isParameterEnabled, the code is not handed back
            // to the caller but passed to ErrorDecoder.
            bool enabled = false;
            int e = ((int)(global::Module1.SavePicture_isParameterEnabled(handle, ctrlId, &enabled)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "isParameterEnabled");
            }
            return enabled;
        }
    }
}
