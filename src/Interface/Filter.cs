namespace pelvavio.Interface
{
    using System;
    using pelvavio.Interface.Types;
    using System.Runtime.InteropServices;
    
    
    public partial class Filter
    {
        /// <summary>
        /// Shared sentinel, created lazily, that wraps a zero handle.
        /// </summary>
        private static Filter _empty;
        
        /// <summary>
        /// An empty string means "not fetched yet"; Name and SymbolicName fill these caches on
        /// first read.
        /// </summary>
        private string _name;
        
        private string _symbolicName;
        
        private unsafe global::__FilterHandle__* handle;
        
        /// <summary>
        /// Names start empty so that the first read of Name or SymbolicName asks the engine.
        /// </summary>
        public unsafe Filter(global::__FilterHandle__* newHandle)
        {
            this.handle = newHandle;
            string xx = "";
            this._name = xx;
            this._symbolicName = xx;
        }
        
        public unsafe Filter(System.IntPtr newHandle)
        {
            this.handle = ((global::__FilterHandle__*)(newHandle.ToPointer()));
            string xx = "";
            this._name = xx;
            this._symbolicName = xx;
        }
        
        /// <summary>
        /// Leaves the handle zero, so IsValid returns false until a handle is assigned elsewhere.
        /// </summary>
        public Filter()
        {
            string xx = "";
            this._name = xx;
            this._symbolicName = xx;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsValid(Filter filter)
        {
            if ((filter == null))
            {
                return false;
            }
            else
            {
                return (filter.ToIntPtr() != System.IntPtr.Zero);
            }
        }
        
        public static Filter Empty
        {
            get
            {
                if ((_empty == null))
                {
                    _empty = new Filter(System.IntPtr.Zero);
                }
                return _empty;
            }
        }
        
        /// <summary>
        /// Cached after the first successful read. If the engine throws EngineException, the
        /// symbolic name is used instead and cached as the name.
        /// </summary>
        public string Name
        {
            get
            {
                // A name the engine really returns as empty is never cached, so each read asks the
                // engine again.
                if ((_name == ""))
                {
                    try
                    {
                        _name = getName();
                    }
                    catch (EngineException )
                    {
                        _name = SymbolicName;
                    }
                }
                return _name;
            }
        }
        
        /// <summary>
        /// Errors from getSymbolicName are not caught here and reach the caller.
        /// </summary>
        public string SymbolicName
        {
            get
            {
                if ((_symbolicName == ""))
                {
                    _symbolicName = getSymbolicName();
                }
                return _symbolicName;
            }
        }
        
        /// <summary>
        /// An empty prefix is passed to the overload that takes a string.
        /// </summary>
        public string[] GetAllDialogParameter()
        {
            return this.GetAllDialogParameter("");
        }
        
        /// <summary>
        /// Fills parameter.Value from the engine according to parameter.Type and returns the same
        /// object. An empty handle or a handle starting with "XXX" returns it untouched.
        /// </summary>
        public virtual pelvavio.Interface.Types.IPMParameter GetIpmParameter(string parameterHandle, pelvavio.Interface.Types.IPMParameter parameter)
        {
            int a;
            pelvavio.Interface.Types.pelvavioLut nl;
            double aRed;
            double aGreen;
            double aBlue;
            int curveSize = 0;
            int size = 0;
            string[] stringList = null;
            XnikLUT nLut = null;
            // A null parameterHandle passes the first test and then throws at StartsWith.
            if ((((parameterHandle != "") 
                        && !(parameterHandle.StartsWith("XXX")))))
            {
                // The nested tests act as a type switch. EVENT, GROUP, CURVE, POINT_3D and PICTURE
                // read nothing, and the size check below still runs for them.
                pelvavio.Interface.Types.IPMParameterType pf = parameter.Type;
                if ((pf != pelvavio.Interface.Types.IPMParameterType.BOOL))
                {
                    if ((pf != pelvavio.Interface.Types.IPMParameterType.INT))
                    {
                        if ((pf != pelvavio.Interface.Types.IPMParameterType.DOUBLE))
                        {
                            if ((pf != pelvavio.Interface.Types.IPMParameterType.POINT))
                            {
                                if ((pf != pelvavio.Interface.Types.IPMParameterType.RGB))
                                {
                                    if ((pf != pelvavio.Interface.Types.IPMParameterType.STRING))
                                    {
                                        if ((pf != pelvavio.Interface.Types.IPMParameterType.ARRAY))
                                        {
                                            if ((pf != pelvavio.Interface.Types.IPMParameterType.EVENT))
                                            {
                                                if ((pf != pelvavio.Interface.Types.IPMParameterType.GROUP))
                                                {
                                                    if ((pf != pelvavio.Interface.Types.IPMParameterType.HISTOGRAM))
                                                    {
                                                        if ((pf != pelvavio.Interface.Types.IPMParameterType.CURVE))
                                                        {
                                                            if ((pf != pelvavio.Interface.Types.IPMParameterType.POINT_LIST))
                                                            {
                                                                if ((pf != pelvavio.Interface.Types.IPMParameterType.POINT_3D))
                                                                {
                                                                    if ((pf != pelvavio.Interface.Types.IPMParameterType.PICTURE))
                                                                    {
                                                                        if ((pf == pelvavio.Interface.Types.IPMParameterType.LUT))
                                                                        {
                                                                            // getLUT may leave nLut null, in which case reading
                                                                            // pelvavioLut throws NullReferenceException.
                                                                            this.getLUT(parameterHandle, out nLut, out size);
                                                                            nl = nLut.pelvavioLut;
                                                                            parameter.Value.aLut = nl;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                XnikDblPointList list;
                                                                list = this.getPoints(parameterHandle, out curveSize, out size);
                                                                parameter.Value._aPointList = list;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The histogram is written straight into the
                                                        // parameter's field through the out argument.
                                                        this.getHistogram(parameterHandle, out parameter.Value.aHistogram, out size);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            this.getStringArray(parameterHandle, out stringList, out size);
                                            parameter.Value.aArray = stringList;
                                        }
                                    }
                                    else
                                    {
                                        parameter.Value.aString = this.getString(parameterHandle, out size);
                                    }
                                }
                                else
                                {
                                    // Set to zero first because C# needs values for these locals;
                                    // getRGB overwrites them through its out arguments.
                                    aRed = 0;
                                    aGreen = 0;
                                    aBlue = 0;
                                    this.getRGB(parameterHandle, out aRed, out aGreen, out aBlue, out size);
                                    parameter.Value.aRgb.r = aRed;
                                    parameter.Value.aRgb.g = aGreen;
                                    parameter.Value.aRgb.b = aBlue;
                                }
                            }
                            else
                            {
                                int x;
                                int y;
                                x = 0;
                                y = 0;
                                this.getPoint(parameterHandle, out x, out y, out size);
                                parameter.Value.aPoint.X = x;
                                parameter.Value.aPoint.Y = y;
                            }
                        }
                        else
                        {
                            parameter.Value.aDouble = this.getDouble(parameterHandle, out size);
                        }
                    }
                    else
                    {
                        parameter.Value.aInt = this.getInteger(parameterHandle, out size);
                    }
                }
                else
                {
                    int tmpResInt;
                    // The engine stores a bool as an integer; any nonzero value reads as true.
                    if ((this.getInteger(parameterHandle, out size) == 0))
                    {
                        tmpResInt = 0;
                    }
                    else
                    {
                        tmpResInt = 1;
                    }
                    a = tmpResInt;
                    parameter.Value.aBool = (a != 0);
                }
                // A nonzero size reported by the getter marks the read as failed, so the type is
                // set to NONE. size stays 0 for types that read nothing.
                if ((size != 0))
                {
                    parameter.Type = pelvavio.Interface.Types.IPMParameterType.NONE;
                }
                return parameter;
            }
            return parameter;
        }
        
        /// <summary>
        /// Writes parameter.Value to the engine according to parameter.Type. The result reflects
        /// only the setInteger path used by BOOL and INT; every other type returns true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetIpmParameter(string parameterHandle, pelvavio.Interface.Types.IPMParameter parameter)
        {
            bool wasSet = true;
            // An empty handle is rejected. Unlike GetIpmParameter, a handle starting with "XXX" is
            // not rejected.
            if ((parameterHandle == ""))
            {
                return false;
            }
            XnikLUT tmpLut;
            XnikDblPointList tmpPointList;
            pelvavio.Interface.Types.IPMParameterType pf = parameter.Type;
            if ((pf != pelvavio.Interface.Types.IPMParameterType.BOOL))
            {
                if ((pf != pelvavio.Interface.Types.IPMParameterType.INT))
                {
                    if ((pf != pelvavio.Interface.Types.IPMParameterType.DOUBLE))
                    {
                        if ((pf != pelvavio.Interface.Types.IPMParameterType.POINT))
                        {
                            if ((pf != pelvavio.Interface.Types.IPMParameterType.RGB))
                            {
                                if ((pf != pelvavio.Interface.Types.IPMParameterType.STRING))
                                {
                                    if ((pf != pelvavio.Interface.Types.IPMParameterType.ARRAY))
                                    {
                                        if ((pf != pelvavio.Interface.Types.IPMParameterType.EVENT))
                                        {
                                            if ((pf != pelvavio.Interface.Types.IPMParameterType.GROUP))
                                            {
                                                if ((pf != pelvavio.Interface.Types.IPMParameterType.HISTOGRAM))
                                                {
                                                    if ((pf != pelvavio.Interface.Types.IPMParameterType.CURVE))
                                                    {
                                                        // An empty point list is skipped, so earlier points
                                                        // are not cleared.
                                                        if ((pf == pelvavio.Interface.Types.IPMParameterType.POINT_LIST))
                                                        {
                                                            if ((parameter.Value.aPointList.Length > 0))
                                                            {
                                                                tmpPointList = parameter.Value._aPointList;
                                                                this.setPoints(parameterHandle, tmpPointList, parameter.Value.aPointList.Length);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.setStringArray(parameterHandle, ((string[])(parameter.Value.aArray)));
                                    }
                                }
                                else
                                {
                                    this.setString(parameterHandle, parameter.Value.aString);
                                }
                            }
                            else
                            {
                                this.setRGB(parameterHandle, parameter.Value.aRgb.r, parameter.Value.aRgb.g, parameter.Value.aRgb.b);
                            }
                        }
                        else
                        {
                            this.setPoint(parameterHandle, parameter.Value.aPoint.X, parameter.Value.aPoint.Y);
                        }
                    }
                    else
                    {
                        this.setDouble(parameterHandle, parameter.Value.aDouble);
                    }
                }
                else
                {
                    wasSet = this.setInteger(parameterHandle, parameter.Value.aInt);
                }
            }
            else
            {
                int tmpResInt;
                // A bool is stored as integer 0 or 1.
                if ((parameter.Value.aBool == false))
                {
                    tmpResInt = 0;
                }
                else
                {
                    tmpResInt = 1;
                }
                int tmpSetInt = tmpResInt;
                wasSet = this.setInteger(parameterHandle, tmpSetInt);
            }
            // A second type switch, kept apart from the first, handles EVENT and LUT only after
            // the main write.
            if ((pf != pelvavio.Interface.Types.IPMParameterType.BOOL))
            {
                if ((pf != pelvavio.Interface.Types.IPMParameterType.INT))
                {
                    if ((pf != pelvavio.Interface.Types.IPMParameterType.DOUBLE))
                    {
                        if ((pf != pelvavio.Interface.Types.IPMParameterType.POINT))
                        {
                            if ((pf != pelvavio.Interface.Types.IPMParameterType.RGB))
                            {
                                if ((pf != pelvavio.Interface.Types.IPMParameterType.STRING))
                                {
                                    if ((pf != pelvavio.Interface.Types.IPMParameterType.ARRAY))
                                    {
                                        if ((pf != pelvavio.Interface.Types.IPMParameterType.EVENT))
                                        {
                                            if ((pf != pelvavio.Interface.Types.IPMParameterType.GROUP))
                                            {
                                                if ((pf != pelvavio.Interface.Types.IPMParameterType.HISTOGRAM))
                                                {
                                                    if ((pf != pelvavio.Interface.Types.IPMParameterType.CURVE))
                                                    {
                                                        if ((pf != pelvavio.Interface.Types.IPMParameterType.POINT_LIST))
                                                        {
                                                            if ((pf != pelvavio.Interface.Types.IPMParameterType.POINT_3D))
                                                            {
                                                                if ((pf != pelvavio.Interface.Types.IPMParameterType.PICTURE))
                                                                {
                                                                    if ((pf == pelvavio.Interface.Types.IPMParameterType.LUT))
                                                                    {
                                                                        // The managed LUT is wrapped in an XnikLUT before it
                                                                        // is passed to setLUT.
                                                                        pelvavioLut nl = parameter.Value.aLut;
                                                                        tmpLut = new XnikLUT(nl);
                                                                        this.setLUT(parameterHandle, tmpLut);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // An EVENT carries no value; writing one fires the
                                            // event named by the handle.
                                            this.fireEvent(parameterHandle);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return wasSet;
        }
        
        public unsafe global::__FilterHandle__* Handle()
        {
            return handle;
        }

        public unsafe System.IntPtr ToIntPtr()
        {
            return new System.IntPtr(handle);
        }

        /// <summary>
        /// Clears the cached names so the next read of Name or SymbolicName fetches them again.
        /// </summary>
        public void _init()
        {
            string xx = "";
            _name = xx;
            _symbolicName = xx;
        }

        public unsafe void setOn([MarshalAs(UnmanagedType.U1)] bool value)
        {
            int e = ((int)(global::Module1.Filter_setOn(handle, value)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setOn");
            }
        }
        
        public unsafe void setUserOn([MarshalAs(UnmanagedType.U1)] bool value)
        {
            int e = ((int)(global::Module1.Filter_setUserOn(handle, value)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setUserOn");
            }
        }
        
        public unsafe void setControlPointOn(int nr, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            int e = ((int)(global::Module1.Filter_setControlPointOn(handle, nr, value)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setControlPointOn");
            }
        }
        
        public unsafe void beginUndoStep()
        {
            int e = ((int)(global::Module1.Filter_beginUndoStep(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "beginUndoStep");
            }
        }
        
        /// <summary>
        /// Pairs with restoreParameter and clearBackupParameter, which work on the same stored
        /// copy.
        /// </summary>
        public unsafe void backupParameter()
        {
            int e = ((int)(global::Module1.Filter_backupParameter(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "backupParameter");
            }
        }
        
        public unsafe void restoreParameter()
        {
            int e = ((int)(global::Module1.Filter_restoreParameter(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "restoreParameter");
            }
        }
        
        public unsafe void clearBackupParameter()
        {
            int e = ((int)(global::Module1.Filter_clearBackupParameter(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "clearBackupParameter");
            }
        }
        
        /// <summary>
        /// Copies all Filter parameters of these parameter names into another Filter.
        /// </summary>
        public unsafe void copyParametersTo(string[] parameterNames, Filter dstFilter)
        {
            // A null target becomes a null handle; what the engine does with it shows only through
            // the error code.
            global::__FilterHandle__* param;
            if ((dstFilter != null))
            {
                param = dstFilter.handle;
            }
            else
            {
                param = null;
            }
            // The names are converted to native strings and freed right after the call, before the
            // error check, so they never outlive the call.
            sbyte** parameterNamesC = pelvavio.InterfaceHelper.convert2c(parameterNames);
            int e = ((int)(global::Module1.Filter_copyParametersTo(handle, parameterNamesC, param)));
            pelvavio.InterfaceHelper.FreeMemory(parameterNamesC, true);
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "copyParametersTo");
            }
        }
        
        public unsafe void restoreOriginalParameters()
        {
            int e = ((int)(global::Module1.Filter_restoreOriginalParameters(handle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "restoreOriginalParameters");
            }
        }
        
        /// <summary>
        /// Copies the opacity of this Filter to another Filter.
        /// </summary>
        public unsafe void copyOpacityTo(Filter dst)
        {
            int e = ((int)(global::Module1.Filter_copyOpacityTo(handle, ((dst != null) 
                            ? dst.handle : ((global::__FilterHandle__*)(0))))));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "copyOpacityTo");
            }
        }
    }
}
