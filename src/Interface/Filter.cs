/*
 * Wraps a native filter handle and exposes its parameters to managed code. Every engine call goes
 * through Module1 with this handle. Most wrappers turn a nonzero return code into a call to
 * ErrorDecoder with the engine's last error text. The typed getters, setInteger and
 * isParameterEnabled instead hand the code back to the caller. GetIpmParameter and SetIpmParameter
 * sit on top of these: they pick the typed getter or setter from the parameter's Type and move the
 * value into or out of parameter.Value. Name and SymbolicName are read lazily from the engine and
 * cached in fields that _init clears.
 */
namespace pelvavio.Interface
{
    using System;
    using pelvavio.Interface.Types;
    using System.Runtime.InteropServices;
    
    
    public partial class Filter
    {
        /// <summary>
        /// Shared zero-handle instance built on the first read of Empty; IsValid reports false for
        /// it.
        /// </summary>
        private static Filter _empty;
        
        /// <summary>
        /// Cached display name. An empty string means it has not been fetched yet, so Name asks the
        /// engine on each read until a non-empty value is stored.
        /// </summary>
        private string _name;
        
        /// <summary>
        /// Cached symbolic name, following the same empty-means-unfetched rule as _name.
        /// </summary>
        private string _symbolicName;
        
        /// <summary>
        /// Native filter that every engine call acts on. The parameterless constructor leaves it at
        /// its default null pointer, so ToIntPtr then returns IntPtr.Zero and IsValid returns
        /// false.
        /// </summary>
        private unsafe global::__FilterHandle__* handle;
        
        /// <summary>
        /// Wraps an existing native pointer without calling the engine; both name caches start
        /// empty, so the first reads query the engine.
        /// </summary>
        public unsafe Filter(global::__FilterHandle__* newHandle)
        {
            this.handle = newHandle;
            this._name = "";
            this._symbolicName = "";
        }
        
        /// <summary>
        /// Same as the pointer constructor; IntPtr.Zero gives a filter that IsValid rejects, which
        /// is what Empty relies on.
        /// </summary>
        public unsafe Filter(System.IntPtr newHandle)
        {
            this.handle = ((global::__FilterHandle__*)(newHandle.ToPointer()));
            this._name = "";
            this._symbolicName = "";
        }
        
        /// <summary>
        /// Only the name caches are set; handle keeps its default null pointer.
        /// </summary>
        public Filter()
        {
            this._name = "";
            this._symbolicName = "";
        }

        /// <summary>
        /// A filter counts as valid only when the reference is non-null and its handle is non-zero;
        /// the engine is not asked whether the handle is still live.
        /// </summary>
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
                // Built on the first read and returned on every later one.
                if ((_empty == null))
                {
                    _empty = new Filter(System.IntPtr.Zero);
                }
                return _empty;
            }
        }
        
        public string Name
        {
            get
            {
                // An empty cache triggers a fetch. If getName raises EngineException, the symbolic
                // name is cached in its place, so Name and SymbolicName then return the same text.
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
        
        public string SymbolicName
        {
            get
            {
                // Fetched once and kept. Unlike Name, nothing is caught here, so an exception from
                // getSymbolicName reaches the caller.
                if ((_symbolicName == ""))
                {
                    _symbolicName = getSymbolicName();
                }
                return _symbolicName;
            }
        }
        
        /// <summary>
        /// Forwards to the prefix overload with an empty prefix.
        /// </summary>
        public string[] GetAllDialogParameter()
        {
            return this.GetAllDialogParameter("");
        }
        
        /// <summary>
        /// Reads the current engine value for parameterHandle into parameter.Value, chosen by
        /// parameter.Type, and returns the same parameter object. An empty handle, or one starting
        /// with XXX, is not read, and the parameter comes back as given. Types with no branch here,
        /// such as EVENT, GROUP, CURVE, POINT_3D, PICTURE and NONE, leave the value untouched. A
        /// nonzero engine code switches the parameter's Type to NONE, which is how a failed read
        /// shows to the caller.
        /// </summary>
        public virtual pelvavio.Interface.Types.IPMParameter GetIpmParameter(string parameterHandle, pelvavio.Interface.Types.IPMParameter parameter)
        {
            double aRed;
            double aGreen;
            double aBlue;
            // size starts at 0 and stays 0 for types that make no engine call, so those never
            // switch Type to NONE.
            int curveSize = 0;
            int size = 0;
            string[] stringList = null;
            XnikLUT nLut = null;
            if ((((parameterHandle != "") 
                        && !(parameterHandle.StartsWith("XXX")))))
            {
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
                                        if ((pf != pelvavio.Interface.Types.IPMParameterType.STRINGARRAY))
                                        {
                                            if ((pf != pelvavio.Interface.Types.IPMParameterType.EVENT))
                                            {
                                                if ((pf != pelvavio.Interface.Types.IPMParameterType.GROUP))
                                                {
                                                    if ((pf != pelvavio.Interface.Types.IPMParameterType.HISTOGRAM))
                                                    {
                                                        if ((pf != pelvavio.Interface.Types.IPMParameterType.CURVE))
                                                        {
                                                            if ((pf != pelvavio.Interface.Types.IPMParameterType.DBLPOINTLIST))
                                                            {
                                                                if ((pf != pelvavio.Interface.Types.IPMParameterType.POINT_3D))
                                                                {
                                                                    if ((pf != pelvavio.Interface.Types.IPMParameterType.PICTURE))
                                                                    {
                                                                        // getLUT always assigns a new XnikLUT, so nLut is
                                                                        // non-null here even when size reports an error.
                                                                        if ((pf == pelvavio.Interface.Types.IPMParameterType.LUT))
                                                                        {
                                                                            this.getLUT(parameterHandle, out nLut, out size);
                                                                            parameter.Value.aLut = nLut.pelvavioLut;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // getPoints unpacks the engine's interleaved x,y
                                                                // buffer into a point list; curveSize receives the
                                                                // point count.
                                                                parameter.Value._aPointList = this.getPoints(parameterHandle, out curveSize, out size);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // On an error getHistogram leaves aHistogram null,
                                                        // and the size check below then marks the parameter
                                                        // NONE.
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
                    // The engine keeps BOOL as an integer: any nonzero value reads as true, so 2
                    // gives true and 0 gives false.
                    parameter.Value.aBool = (this.getInteger(parameterHandle, out size) != 0);
                }
                // size holds the return code of whichever getter ran, not a count. Any nonzero
                // code marks the parameter NONE, while the value fields keep what that getter
                // produced.
                if ((size != 0))
                {
                    parameter.Type = pelvavio.Interface.Types.IPMParameterType.NONE;
                }
                return parameter;
            }
            return parameter;
        }
        
        /// <summary>
        /// Writes parameter.Value to the engine using the setter that matches parameter.Type. It
        /// returns false for an empty handle, and for BOOL or INT when setInteger reports that the
        /// engine refused the value. All other types leave the result true, because their setters
        /// pass failures to ErrorDecoder rather than returning a code. Types with no setter here,
        /// such as GROUP, HISTOGRAM, CURVE, POINT_3D and PICTURE, make no engine call and also
        /// return true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetIpmParameter(string parameterHandle, pelvavio.Interface.Types.IPMParameter parameter)
        {
            // Starts true, so only the BOOL and INT branches can turn the result false.
            bool wasSet = true;
            if ((parameterHandle == ""))
            {
                return false;
            }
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
                                    if ((pf != pelvavio.Interface.Types.IPMParameterType.STRINGARRAY))
                                    {
                                        if ((pf != pelvavio.Interface.Types.IPMParameterType.EVENT))
                                        {
                                            if ((pf != pelvavio.Interface.Types.IPMParameterType.GROUP))
                                            {
                                                if ((pf != pelvavio.Interface.Types.IPMParameterType.HISTOGRAM))
                                                {
                                                    if ((pf != pelvavio.Interface.Types.IPMParameterType.CURVE))
                                                    {
                                                        if ((pf == pelvavio.Interface.Types.IPMParameterType.DBLPOINTLIST))
                                                        {
                                                            // An empty point list makes no engine call.
                                                            if ((parameter.Value.aPointList.Length > 0))
                                                            {
                                                                this.setPoints(parameterHandle, parameter.Value._aPointList, parameter.Value.aPointList.Length);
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
                // BOOL is sent as the integer 1 or 0, matching the nonzero test in
                // GetIpmParameter.
                wasSet = this.setInteger(parameterHandle, parameter.Value.aBool ? 1 : 0);
            }
            // A second pass over the type handles the two actions the first pass leaves out: EVENT
            // fires the event and LUT writes the table. For every other type, no branch of this
            // chain matches.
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
                                    if ((pf != pelvavio.Interface.Types.IPMParameterType.STRINGARRAY))
                                    {
                                        if ((pf != pelvavio.Interface.Types.IPMParameterType.EVENT))
                                        {
                                            if ((pf != pelvavio.Interface.Types.IPMParameterType.GROUP))
                                            {
                                                if ((pf != pelvavio.Interface.Types.IPMParameterType.HISTOGRAM))
                                                {
                                                    if ((pf != pelvavio.Interface.Types.IPMParameterType.CURVE))
                                                    {
                                                        if ((pf != pelvavio.Interface.Types.IPMParameterType.DBLPOINTLIST))
                                                        {
                                                            if ((pf != pelvavio.Interface.Types.IPMParameterType.POINT_3D))
                                                            {
                                                                if ((pf != pelvavio.Interface.Types.IPMParameterType.PICTURE))
                                                                {
                                                                    if ((pf == pelvavio.Interface.Types.IPMParameterType.LUT))
                                                                    {
                                                                        // A fresh XnikLUT wraps aLut for setLUT, so the
                                                                        // table handed over is the one setLUT releases
                                                                        // afterwards.
                                                                        this.setLUT(parameterHandle, new XnikLUT(parameter.Value.aLut));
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
        
        /// <summary>
        /// Raw native pointer, used when another wrapper must pass this filter to the engine, as
        /// FilterStep.removeFilter and copyFilter do.
        /// </summary>
        public unsafe global::__FilterHandle__* Handle()
        {
            return handle;
        }

        /// <summary>
        /// IsValid compares this value with IntPtr.Zero.
        /// </summary>
        public unsafe System.IntPtr ToIntPtr()
        {
            return new System.IntPtr(handle);
        }

        /// <summary>
        /// Clears both name caches so the next Name or SymbolicName read asks the engine again.
        /// </summary>
        public void _init()
        {
            _name = "";
            _symbolicName = "";
        }

        /// <summary>
        /// Each wrapper of this shape treats 0 as success. For any other code it reads the engine's
        /// message from this filter and passes the code, the message and the method name to
        /// ErrorDecoder.
        /// </summary>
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
            global::__FilterHandle__* param;
            // A null destination is sent to the engine as a null handle rather than being rejected
            // here.
            if ((dstFilter != null))
            {
                param = dstFilter.handle;
            }
            else
            {
                param = null;
            }
            // The names become a native string array for the call. It is freed before the code is
            // checked, so it is released whatever code the engine returns.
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
            // A null dst is sent as a null handle.
            int e = ((int)(global::Module1.Filter_copyOpacityTo(handle, ((dst != null) 
                            ? dst.handle : null))));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "copyOpacityTo");
            }
        }

        /// <summary>
        /// The engine's text for its last failure.
        /// </summary>
        public unsafe string getLastErrorString()
        {
            // Reads through this filter's own handle, which is why each wrapper calls it right
            // after its own failed call.
            return StringConverter.UnMarshalCharPointer(global::Module1.Filter_getLastErrorString(handle));
        }

        public unsafe string getName()
        {
            // The engine writes the name pointer here, and it is converted to a managed string
            // only after the error check.
            sbyte* name = null;
            int e = ((int)(global::Module1.Filter_getName(handle, &name)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "getName");
            }
            return StringConverter.UnMarshalCharPointer(name);
        }

        public unsafe string getSymbolicName()
        {
            sbyte* name = null;
            int e = ((int)(global::Module1.Filter_getSymbolicName(handle, &name)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "getSymbolicName");
            }
            return StringConverter.UnMarshalCharPointer(name);
        }

        /// <summary>
        /// Handles of the filter's dialog parameters that start with prefix.
        /// </summary>
        public unsafe string[] GetAllDialogParameter(string prefix)
        {
            sbyte** names = null;
            // prefix goes to the engine unchanged, and the returned native string array is
            // converted by convert2mcpp.
            int e = ((int)(global::Module1.Filter_getAllDialogParameter(handle, prefix, &names)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "GetAllDialogParameter");
            }
            return pelvavio.InterfaceHelper.convert2mcpp(names);
        }

        /// <summary>
        /// The getters report the engine's error code in size; it is 0 when the value was read.
        /// </summary>
        public unsafe int getInteger(string parameterHandle, out int size)
        {
            // value starts at 0 and is returned as the engine leaves it. No ErrorDecoder call is
            // made, so callers such as GetIpmParameter act on size themselves.
            int value = 0;
            size = ((int)(global::Module1.Filter_getInteger(handle, parameterHandle, &value)));
            return value;
        }

        public unsafe double getDouble(string parameterHandle, out int size)
        {
            double value = 0;
            size = ((int)(global::Module1.Filter_getDouble(handle, parameterHandle, &value)));
            return value;
        }

        public unsafe void getPoint(string parameterHandle, out int x, out int y, out int size)
        {
            int px = 0;
            int py = 0;
            size = ((int)(global::Module1.Filter_getPoint(handle, parameterHandle, &px, &py)));
            x = px;
            y = py;
        }

        public unsafe void getRGB(string parameterHandle, out double r, out double g, out double b, out int size)
        {
            double red = 0;
            double green = 0;
            double blue = 0;
            size = ((int)(global::Module1.Filter_getRGB(handle, parameterHandle, &red, &green, &blue)));
            r = red;
            g = green;
            b = blue;
        }

        public unsafe string getString(string parameterHandle, out int size)
        {
            sbyte* text = null;
            size = ((int)(global::Module1.Filter_getString(handle, parameterHandle, &text)));
            return StringConverter.UnMarshalCharPointer(text);
        }

        public unsafe void getStringArray(string parameterHandle, out string[] list, out int size)
        {
            sbyte** texts = null;
            size = ((int)(global::Module1.Filter_getStringArray(handle, parameterHandle, &texts)));
            list = pelvavio.InterfaceHelper.convert2mcpp(texts);
        }

        /// <summary>
        /// histogram stays null when the engine reports an error.
        /// </summary>
        public unsafe void getHistogram(string parameterHandle, out int[] histogram, out int size)
        {
            int* values = null;
            int count = 0;
            size = ((int)(global::Module1.Filter_getHistogram(handle, parameterHandle, &values, &count)));
            histogram = null;
            if ((size == 0))
            {
                // Marshal.Copy copies count ints into a new managed array, so the result does not
                // point into engine memory.
                histogram = new int[count];
                Marshal.Copy(((System.IntPtr)(values)), histogram, 0, count);
            }
        }

        /// <summary>
        /// curveSize is the number of points.
        /// </summary>
        public unsafe XnikDblPointList getPoints(string parameterHandle, out int curveSize, out int size)
        {
            // The engine returns count points as one buffer of 2 * count doubles laid out x0, y0,
            // x1, y1 and so on; for count 2, point 1 is read from xy[2] and xy[3].
            double* xy = null;
            int count = 0;
            size = ((int)(global::Module1.Filter_getPoints(handle, parameterHandle, &xy, &count)));
            curveSize = count;
            // count starts at 0, so the list has no points unless the engine sets a count.
            XnikDblPointList list = new XnikDblPointList();
            list.points = new XnikDblPoint[count];
            for (int i = 0; (i < count); i++)
            {
                list.points[i] = new XnikDblPoint();
                list.points[i].x = xy[(2 * i)];
                list.points[i].y = xy[((2 * i) + 1)];
            }
            return list;
        }

        /// <summary>
        /// lut is empty when the engine reports an error; its entries stay with the engine.
        /// </summary>
        public unsafe void getLUT(string parameterHandle, out XnikLUT lut, out int size)
        {
            // native is dereferenced only when size is 0; on an error, lut keeps the default
            // fields of a new XnikLUT.
            global::XnikLUT* native = null;
            size = ((int)(global::Module1.Filter_getLUT(handle, parameterHandle, &native)));
            lut = new XnikLUT();
            if ((size == 0))
            {
                lut.elementNumber = native->elementNumber;
                lut.elementSize = native->elementSize;
                lut.elements = native->elements;
            }
        }

        /// <summary>
        /// Returns false when the engine refuses the value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool setInteger(string parameterHandle, int value)
        {
            // Unlike the other setters, this one does not go through ErrorDecoder; SetIpmParameter
            // uses the boolean as its result for BOOL and INT.
            return (((int)(global::Module1.Filter_setInteger(handle, parameterHandle, value))) == 0);
        }

        public unsafe void setDouble(string parameterHandle, double value)
        {
            int e = ((int)(global::Module1.Filter_setDouble(handle, parameterHandle, value)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setDouble");
            }
        }

        public unsafe void setPoint(string parameterHandle, int x, int y)
        {
            int e = ((int)(global::Module1.Filter_setPoint(handle, parameterHandle, x, y)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setPoint");
            }
        }

        public unsafe void setRGB(string parameterHandle, double r, double g, double b)
        {
            int e = ((int)(global::Module1.Filter_setRGB(handle, parameterHandle, r, g, b)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setRGB");
            }
        }

        public unsafe void setString(string parameterHandle, string value)
        {
            int e = ((int)(global::Module1.Filter_setString(handle, parameterHandle, value)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setString");
            }
        }

        public unsafe void setStringArray(string parameterHandle, string[] values)
        {
            sbyte** valuesC = pelvavio.InterfaceHelper.convert2c(values);
            int e = ((int)(global::Module1.Filter_setStringArray(handle, parameterHandle, valuesC)));
            pelvavio.InterfaceHelper.FreeMemory(valuesC, true);
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setStringArray");
            }
        }

        /// <summary>
        /// Passes the first count points as pairs of doubles.
        /// </summary>
        public unsafe void setPoints(string parameterHandle, XnikDblPointList points, int count)
        {
            // Allocates 2 * count doubles with the engine's allocator; for count 3 that is 48
            // bytes holding x0, y0, x1, y1, x2, y2. count must not exceed the length of
            // points.points. The buffer is deleted right after the engine call and before the
            // error check.
            double* xy = ((double*)(global::Module1.@new(((uint)((sizeof(double) * 2) * count)))));
            for (int i = 0; (i < count); i++)
            {
                xy[(2 * i)] = points.points[i].x;
                xy[((2 * i) + 1)] = points.points[i].y;
            }
            int e = ((int)(global::Module1.Filter_setPoints(handle, parameterHandle, xy, count)));
            global::Module1.delete(xy);
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setPoints");
            }
        }

        /// <summary>
        /// Releases the native entries of lut after the call.
        /// </summary>
        public unsafe void setLUT(string parameterHandle, XnikLUT lut)
        {
            // native and lut.elements are both deleted right after the call and before the error
            // check, so the caller must not use lut's entries once this returns.
            global::XnikLUT* native = pelvavio.InterfaceHelper.convert2c(lut);
            int e = ((int)(global::Module1.Filter_setLUT(handle, parameterHandle, native)));
            global::Module1.delete(((void*)(lut.elements)));
            global::Module1.delete(native);
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "setLUT");
            }
        }

        public unsafe void fireEvent(string parameterHandle)
        {
            int e = ((int)(global::Module1.Filter_fireEvent(handle, parameterHandle)));
            if ((e != 0))
            {
                string msg = this.getLastErrorString();
                pelvavio.InterfaceHelper.ErrorDecoder(e, msg, "fireEvent");
            }
        }

        /// <summary>
        /// error is the engine's error code; a parameter that could not be asked counts as disabled.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool isParameterEnabled(string ctrlId, out int error)
        {
            bool enabled = false;
            // Unlike most engine calls, a failure here goes back to the caller through error and
            // not to ErrorDecoder; enabled starts false, so it stays false unless the engine
            // writes it.
            error = ((int)(global::Module1.Filter_isParameterEnabled(handle, ctrlId, &enabled)));
            return enabled;
        }
    }
}
