/*
 * Wraps a native filter step handle. The fields here are only that handle and a shared Empty
 * instance, and every method is a single Module1 call on the handle. A call returning 0 is
 * success. For any other code, the engine's last error text for this step is fetched and passed,
 * with the code and the method name, to ErrorDecoder. Methods that take another Filter or
 * FilterStep pass that object's native handle, or a null handle when the argument is null.
 */
namespace pelvavio.Interface
{
    using System;
    using System.Runtime.InteropServices;
    
    
    public partial class FilterStep
    {
        /// <summary>
        /// Zero-handle instance built on the first read of Empty and shared afterwards.
        /// </summary>
        private static FilterStep _empty;
        
        /// <summary>
        /// Set only by the constructors; an IntPtr.Zero argument gives an instance that IsValid
        /// rejects.
        /// </summary>
        private unsafe global::__FilterStepHandle__* handle;
        
        /// <summary>
        /// True only for a non-null object with a non-zero handle; the engine is not consulted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsValid(FilterStep filterstep)
        {
            if ((filterstep == null))
            {
                return false;
            }
            else
            {
                return (filterstep.ToIntPtr() != System.IntPtr.Zero);
            }
        }
        
        public static FilterStep Empty
        {
            get
            {
                // Created on the first read; later reads return the same object.
                if ((_empty == null))
                {
                    _empty = new FilterStep(System.IntPtr.Zero);
                }
                return _empty;
            }
        }
        
        /// <summary>
        /// Stores the pointer as given, with no engine call.
        /// </summary>
        public unsafe FilterStep(global::__FilterStepHandle__* newHandle)
        {
            handle = newHandle;
        }
        
        public unsafe FilterStep(System.IntPtr newHandle)
        {
            handle = ((global::__FilterStepHandle__*)(newHandle.ToPointer()));
        }
        
        /// <summary>
        /// Returns the same pointer that copyAllSelections and copyFeather read from the other
        /// step's handle field.
        /// </summary>
        public unsafe global::__FilterStepHandle__* Handle()
        {
            return handle;
        }

        public unsafe System.IntPtr ToIntPtr()
        {
            return new System.IntPtr(handle);
        }

        /// <summary>
        /// There is nothing to reset here, unlike Filter._init, which clears its name caches.
        /// </summary>
        public void _init()
        {
        }
        
        public unsafe void unsetGreyedOut()
        {
            // The message is read immediately after the failing call, so it describes that call
            // and not a later one.
            int e = ((int)(global::Module1.FilterStep_unsetGreyedOut(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "unsetGreyedOut");
            }
        }
        
        public unsafe void backup()
        {
            // backup, restore and clearBackup each make one engine call with no arguments; these
            // methods keep no copy on the managed side.
            int e = ((int)(global::Module1.FilterStep_backup(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "backup");
            }
        }
        
        /// <summary>
        /// Restores a backup of the whole adjustment.
        /// </summary>
        public unsafe void restore()
        {
            int e = ((int)(global::Module1.FilterStep_restore(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "restore");
            }
        }
        
        public unsafe void clearBackup()
        {
            int e = ((int)(global::Module1.FilterStep_clearBackup(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "clearBackup");
            }
        }
        
        public unsafe void backupSelections()
        {
            // Selection backups use their own three engine calls, separate from backup, restore
            // and clearBackup.
            int e = ((int)(global::Module1.FilterStep_backupSelections(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "backupSelections");
            }
        }
        
        public unsafe void restoreSelections()
        {
            int e = ((int)(global::Module1.FilterStep_restoreSelections(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "restoreSelections");
            }
        }
        
        public unsafe void clearBackupSelections()
        {
            int e = ((int)(global::Module1.FilterStep_clearBackupSelections(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "clearBackupSelections");
            }
        }
        
        /// <summary>
        /// Turns the whole adjustment on or off.
        /// </summary>
        public unsafe void setUserOn([MarshalAs(UnmanagedType.U1)] bool value)
        {
            int e = ((int)(global::Module1.FilterStep_setUserOn(handle, value)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setUserOn");
            }
        }
        
        public unsafe void beginUndoStep()
        {
            int e = ((int)(global::Module1.FilterStep_beginUndoStep(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "beginUndoStep");
            }
        }
        
        public unsafe void setMixerOn([MarshalAs(UnmanagedType.U1)] bool isOn)
        {
            int e = ((int)(global::Module1.FilterStep_setMixerOn(handle, isOn)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setMixerOn");
            }
        }
        
        public unsafe void setControlPointsOn([MarshalAs(UnmanagedType.U1)] bool isOn)
        {
            int e = ((int)(global::Module1.FilterStep_setControlPointsOn(handle, isOn)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setControlPointsOn");
            }
        }

	    public unsafe void setPaintToolsOn([MarshalAs(UnmanagedType.U1)] bool isOn)
 	    {
            int e = ((int)(global::Module1.FilterStep_setPaintToolsOn(handle, isOn)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setPaintToolsOn");
            }
        }
        
        public unsafe void setFeatherOn([MarshalAs(UnmanagedType.U1)] bool isOn)
        {
            int e = ((int)(global::Module1.FilterStep_setFeatherOn(handle, isOn)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setFeatherOn");
            }
        }
        
        public unsafe void setFeather(int feather)
        {
            // feather is passed to the engine unchanged; no range check is done here.
            int e = ((int)(global::Module1.FilterStep_setFeather(handle, feather)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setFeather");
            }
        }
        
        public unsafe void setBaseFillOn([MarshalAs(UnmanagedType.U1)] bool isOn)
        {
            int e = ((int)(global::Module1.FilterStep_setBaseFillOn(handle, isOn)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setBaseFillOn");
            }
        }
        
        public unsafe void setBaseFill(int opacity)
        {
            // opacity goes to the engine unchanged, with no range check on this side.
            int e = ((int)(global::Module1.FilterStep_setBaseFill(handle, opacity)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setBaseFill");
            }
        }
        
        public unsafe void setInkingMode(InkingMode mode)
        {
            // The managed InkingMode is cast to the native InkingMode by its underlying value, so
            // the two enums must keep matching numbers.
            int e = ((int)(global::Module1.FilterStep_setInkingMode(handle, ((global::InkingMode)(mode)))));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setInkingMode");
            }
        }
        
        public unsafe void deleteControlPoint(int index)
        {
            // index is sent as it is, with no bounds check here.
            int e = ((int)(global::Module1.FilterStep_deleteControlPoint(handle, index)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "deleteControlPoint");
            }
        }
        
        public unsafe void setControlPointOn(int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            int e = ((int)(global::Module1.FilterStep_setControlPointOn(handle, index, value)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setControlPointOn");
            }
        }
        
        public unsafe void setControlPointSize(int index, int size)
        {
            int e = ((int)(global::Module1.FilterStep_setControlPointSize(handle, index, size)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setControlPointSize");
            }
        }
        
        public unsafe void setControlPointOpacity(int index, int opacity)
        {
            int e = ((int)(global::Module1.FilterStep_setControlPointOpacity(handle, index, opacity)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setControlPointOpacity");
            }
        }
        
        public unsafe void setControlPointPosition(int index, int x, int y)
        {
            // index, x and y go to the engine as given.
            int e = ((int)(global::Module1.FilterStep_setControlPointPosition(handle, index, x, y)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setControlPointPosition");
            }
        }
        
        public unsafe void moveLastSelection(int dx, int dy)
        {
            // dx and dy are passed unchanged; moveAllSelections below takes the same pair.
            int e = ((int)(global::Module1.FilterStep_moveLastSelection(handle, dx, dy)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "moveLastSelection");
            }
        }
        
        public unsafe void moveAllSelections(int dx, int dy)
        {
            int e = ((int)(global::Module1.FilterStep_moveAllSelections(handle, dx, dy)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "moveAllSelections");
            }
        }
        
        public unsafe void removeFilter(Filter filter)
        {
            // A null filter is sent as a null handle rather than being rejected here.
            int e = ((int)(global::Module1.FilterStep_removeFilter(handle, ((filter != null) 
                            ? filter.Handle() : null))));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "removeFilter");
            }
        }
        
        /// <summary>
        /// Removes the filter at index.
        /// </summary>
        public unsafe void removeFilterAt(int nr)
        {
            // nr is sent unchanged, with no range check on this side.
            int e = ((int)(global::Module1.FilterStep_removeFilterAt(handle, nr)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "removeFilterAt");
            }
        }
        
        public unsafe void eraseLastSelection()
        {
            int e = ((int)(global::Module1.FilterStep_eraseLastSelection(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "eraseLastSelection");
            }
        }
        
        public unsafe void eraseLastSelectionTool()
        {
            int e = ((int)(global::Module1.FilterStep_eraseLastSelectionTool(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "eraseLastSelectionTool");
            }
        }
        
        public unsafe void eraseAllSelections()
        {
            int e = ((int)(global::Module1.FilterStep_eraseAllSelections(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "eraseAllSelections");
            }
        }
        
        public unsafe void eraseAllSelectionTools()
        {
            int e = ((int)(global::Module1.FilterStep_eraseAllSelectionTools(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "eraseAllSelectionTools");
            }
        }

        public unsafe void eraseAllPaintTools()
        {
            int e = ((int)(global::Module1.FilterStep_eraseAllPaintTools(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "eraseAllPaintTools");
            }
        }

        public unsafe void copyFilter(Filter src, Filter dst)
        {
            // Either argument may be null, and each is then sent as a null handle; both handles
            // are read through Filter.Handle().
            int e = ((int)(global::Module1.FilterStep_copyFilter(handle, ((src != null) 
                            ? src.Handle() : null), ((dst != null) 
                            ? dst.Handle() : null))));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "copyFilter");
            }
        }
        
        /// <summary>
        /// Copies all selections of another step over those of this step
        /// </summary>
        /// <param name="src">Source FilterStep</param>
        public unsafe void copyAllSelections(FilterStep src, SelectionCopyType types)
        {
            // SelectionCopyType is cast to its native counterpart by underlying value, and a null
            // src becomes a null handle.
            int e = ((int)(global::Module1.FilterStep_copyAllSelections(handle, ((src != null) 
                            ? src.handle : null), ((global::SelectionCopyType)(types)))));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "copyAllSelections");
            }
        }
        
        /// <summary>
        /// Copies the feather of this step to another step.
        /// </summary>
        /// <param name="dst">Target FilterStep</param>
        public unsafe void copyFeather(FilterStep dst)
        {
            // A null dst becomes a null handle.
            int e = ((int)(global::Module1.FilterStep_copyFeather(handle, ((dst != null) 
                            ? dst.handle : null))));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "copyFeather");
            }
        }

        /// <summary>
        /// The engine's text for its last failure.
        /// </summary>
        public unsafe string getLastErrorString()
        {
            // Reads through this step's own handle, so each wrapper fetches the text from this
            // step rather than from any other step or filter involved.
            return pelvavio.StringConverter.UnMarshalCharPointer(global::Module1.FilterStep_getLastErrorString(handle));
        }
    }
}
