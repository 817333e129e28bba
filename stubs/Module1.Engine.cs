// Stand-in for the native image-processing engine: a plain store, not a renderer. Each native
// object is a block from the stand-in heap mapped to a state object. A setter stores what it is
// given under the wrapper method's name, an action counts its calls, a getter gives back what was
// stored or set at creation, and erase frees the object. A call on a null or erased handle returns
// Error.INVALID_HANDLE, a parameter name that the object does not hold returns
// Error.MISSING_PARAMETER, and either sets the text that the getLastErrorString functions return.
// Buffers are filled with pixels worked out from the picture's size and colour.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using pelvavio.Interface;
using pelvavio.Interface.Types;

internal unsafe partial class Module1
{
    internal class StandInObject
    {
        // Settings, action counts and what was set at creation.
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        // Parameters of a filter or save picture, by name.
        internal readonly Dictionary<string, object> Parameters = new Dictionary<string, object>();
        // Steps of a chain, filters of a step.
        internal List<long> Items = new List<long>();
        // Native blocks that getters handed out, by what they hold; freed with the object.
        internal readonly Dictionary<string, long> Lent = new Dictionary<string, long>();
    }

    const int InvalidHandle = (int)Error.INVALID_HANDLE;
    static readonly Dictionary<long, StandInObject> objects = new Dictionary<long, StandInObject>();
    // State of the calls that take no handle.
    internal static readonly StandInObject engineWide = new StandInObject();
    [ThreadStatic] static string lastError;
    [ThreadStatic] static StandInObject lastErrorText;

    internal static IntPtr NewObject(StandInObject state)
    {
        long address = (long)@new(8);
        lock (objects)
            objects[address] = state;
        return (IntPtr)address;
    }

    internal static StandInObject Find(void* h)
    {
        StandInObject o;
        lock (objects)
            objects.TryGetValue((long)h, out o);
        if (o == null)
            lastError = "invalid handle";
        return o;
    }

    static int Fail(Error code, string text)
    {
        lastError = text;
        return (int)code;
    }

    static int Set(void* h, string key, object value)
    {
        StandInObject o = Find(h);
        if (o == null)
            return InvalidHandle;
        o.Values[key] = value;
        return 0;
    }

    static int Do(void* h, string key)
    {
        object count;
        StandInObject o = Find(h);
        if (o == null)
            return InvalidHandle;
        o.Values.TryGetValue(key, out count);
        o.Values[key] = (count == null ? 0 : (int)count) + 1;
        return 0;
    }

    static int Erase(void* h)
    {
        StandInObject o = Find(h);
        if (o == null)
            return InvalidHandle;
        lock (objects)
            objects.Remove((long)h);
        foreach (long block in o.Lent.Values)
            delete((void*)block);
        // The handle's own block is kept, so a stale handle stays invalid.
        return 0;
    }

    static int Get<T>(void* h, string key, out T value, bool parameter = false)
    {
        object stored;
        value = default(T);
        StandInObject o = Find(h);
        if (o == null)
            return InvalidHandle;
        if (key == null || !(parameter ? o.Parameters : o.Values).TryGetValue(key, out stored) || !(stored is T))
            return Fail(parameter ? Error.MISSING_PARAMETER : Error.NO_RESULT, string.Format("no {0} '{1}' of type {2}", parameter ? "parameter" : "value", key, typeof(T).Name));
        value = (T)stored;
        return 0;
    }

    static int Param<T>(void* h, string name, out T value)
    {
        return Get(h, name, out value, true);
    }

    static int SetParam(void* h, string name, object value)
    {
        StandInObject o = Find(h);
        if (o == null)
            return InvalidHandle;
        if (name == null || !o.Parameters.ContainsKey(name))
            return Fail(Error.MISSING_PARAMETER, string.Format("no parameter '{0}'", name));
        o.Parameters[name] = value;
        return 0;
    }

    static int Holds(void* h, string name, bool* enabled)
    {
        StandInObject o = Find(h);
        if (o == null)
            return InvalidHandle;
        *enabled = name != null && o.Parameters.ContainsKey(name);
        return 0;
    }

    static int CopyParams(void* src, void* dst, string[] names)
    {
        StandInObject from = Find(src);
        StandInObject to = Find(dst);
        if (from == null || to == null)
            return InvalidHandle;
        foreach (string name in names ?? new List<string>(from.Parameters.Keys).ToArray())
        {
            if (!from.Parameters.ContainsKey(name))
                return Fail(Error.MISSING_PARAMETER, string.Format("no parameter '{0}'", name));
            to.Parameters[name] = from.Parameters[name];
        }
        return 0;
    }

    static int RemoveItem(void* h, long item)
    {
        StandInObject o = Find(h);
        if (o == null)
            return InvalidHandle;
        return o.Items.Remove(item) ? 0 : Fail(Error.INVALID_PARAMETER_VALUE, "not part of this object");
    }

    static int RemoveItemAt(void* h, int index)
    {
        StandInObject o = Find(h);
        if (o == null)
            return InvalidHandle;
        if (index < 0 || index >= o.Items.Count)
            return Fail(Error.INVALID_PARAMETER_VALUE, string.Format("no item at {0}", index));
        o.Items.RemoveAt(index);
        return 0;
    }

    static int TakeItems(void* h, void* other, bool replace)
    {
        StandInObject o = Find(h);
        StandInObject from = Find(other);
        if (o == null || from == null)
            return InvalidHandle;
        if (replace)
            o.Items.Clear();
        o.Items.AddRange(from.Items);
        return 0;
    }

    // A native block that stays with the object until the next one for the same key.
    static byte* Lend(StandInObject o, string key, int size)
    {
        long old;
        if (o.Lent.TryGetValue(key, out old))
            delete((void*)old);
        byte* block = (byte*)@new((uint)size);
        o.Lent[key] = (long)block;
        return block;
    }

    static sbyte* LendString(StandInObject o, string key, string text)
    {
        return *LendStrings(o, key, new[] { text });
    }

    // A null-terminated array of strings in one block: the pointers, then the texts.
    static sbyte** LendStrings(StandInObject o, string key, IList<string> texts)
    {
        int size = sizeof(sbyte*) * (texts.Count + 1);
        byte[][] bytes = new byte[texts.Count][];
        for (int i = 0; i < texts.Count; i++)
        {
            bytes[i] = System.Text.Encoding.Default.GetBytes(texts[i]);
            size += bytes[i].Length + 1;
        }
        sbyte** array = (sbyte**)Lend(o, key, size);
        sbyte* text = (sbyte*)(array + texts.Count + 1);
        for (int i = 0; i < texts.Count; i++)
        {
            array[i] = text;
            Marshal.Copy(bytes[i], 0, (IntPtr)text, bytes[i].Length);
            text[bytes[i].Length] = 0;
            text += bytes[i].Length + 1;
        }
        array[texts.Count] = null;
        return array;
    }

    static string[] ReadStrings(sbyte** texts)
    {
        List<string> list = new List<string>();
        for (int i = 0; texts != null && texts[i] != null; i++)
            list.Add(Marshal.PtrToStringAnsi((IntPtr)texts[i]));
        return texts == null ? null : list.ToArray();
    }

    static sbyte* LastError()
    {
        if (lastErrorText == null)
            lastErrorText = new StandInObject();
        return LendString(lastErrorText, "text", lastError ?? "");
    }

    // The picture fitted into width x height at its aspect ratio, in its colour; the rest is black.
    // One byte per pixel gives grey, more give blue, green, red and alpha.
    static int Thumbnail(void* picture, byte* data, int rowBytes, int width, int height)
    {
        int pictureWidth, pictureHeight = 0;
        Color colour = Color.Empty;
        int e = Get(picture, "width", out pictureWidth);
        if (e == 0)
            e = Get(picture, "height", out pictureHeight);
        if (e == 0)
            e = Get(picture, "colour", out colour);
        if (e != 0)
            return e;
        if (data == null || width <= 0 || height <= 0 || rowBytes < width)
            return Fail(Error.INVALID_PARAMETER_VALUE, "no buffer of that size");
        double scale = Math.Min((double)width / pictureWidth, (double)height / pictureHeight);
        int bytesPerPixel = rowBytes / width;
        byte[] pixel = bytesPerPixel == 1
            ? new[] { (byte)((colour.R * 299 + colour.G * 587 + colour.B * 114) / 1000) }
            : new[] { colour.B, colour.G, colour.R, colour.A };
        for (int y = 0; y < height; y++)
            for (int x = 0; x < width; x++)
                for (int k = 0; k < bytesPerPixel; k++)
                    data[y * rowBytes + x * bytesPerPixel + k] = x < pictureWidth * scale && y < pictureHeight * scale && k < pixel.Length ? pixel[k] : (byte)0;
        return 0;
    }

    // Copies the input; blinking on, a byte of a chosen channel (red, green, blue in byte order)
    // outside begin to end inside the rectangle x0, y0 to x1, y1 (exclusive) is inverted.
    static int Blink(void* h, byte* input, byte* output, int rowBytes, int width, int height, int begin, int end, int channels, int x0, int y0, int x1, int y1, bool on)
    {
        if (Find(h) == null)
            return InvalidHandle;
        int bytesPerPixel = rowBytes / width;
        for (int y = 0; y < height; y++)
            for (int i = y * rowBytes; i < y * rowBytes + width * bytesPerPixel; i++)
            {
                int x = (i - y * rowBytes) / bytesPerPixel;
                int k = (i - y * rowBytes) % bytesPerPixel;
                bool warn = on && x >= x0 && x < x1 && y >= y0 && y < y1 && (channels & (1 << k)) != 0 && (input[i] < begin || input[i] > end);
                output[i] = warn ? (byte)(255 - input[i]) : input[i];
            }
        return 0;
    }

    static int ImageSize(void* view, int* width, int* height)
    {
        IntPtr chain, picture = IntPtr.Zero;
        int e = Get(view, "chain", out chain);
        if (e == 0)
            e = Get((void*)chain, "picture", out picture);
        if (e == 0)
            e = Get((void*)picture, "width", out *width) | Get((void*)picture, "height", out *height);
        return e;
    }

    // Engine
    internal static sbyte* Engine_getLastErrorString(__EngineHandle__* h) { return LastError(); }
    internal static int Engine_eraseEngine(__EngineHandle__* h) { return Erase(h); }
    internal static int Engine_setNumberOfOpenPictures(int openPictures) { engineWide.Values["setNumberOfOpenPictures"] = openPictures; return 0; }
    internal static int Engine_setLogFacilityOn(__EngineHandle__* h, int facility) { return Set(h, "setLogFacility:" + facility, true); }
    internal static int Engine_setLogFacilityOff(__EngineHandle__* h, int facility) { return Set(h, "setLogFacility:" + facility, false); }
    internal static int Engine_setLogLevelOn(__EngineHandle__* h, int level) { return Set(h, "setLogLevel:" + level, true); }
    internal static int Engine_setLogLevelOff(__EngineHandle__* h, int level) { return Set(h, "setLogLevel:" + level, false); }
    internal static int Engine_setActiveFilterChain(__EngineHandle__* h, __FilterChainHandle__* chain) { return Set(h, "setActiveFilterChain", (IntPtr)chain); }
    internal static int Engine_setD1x10MP(__EngineHandle__* h, int value) { return Set(h, "setD1x10MP", value); }
    internal static int Engine_setBlackPoint(__EngineHandle__* h, double r, double g, double b) { return Set(h, "setBlackPoint", (r, g, b)); }
    internal static int Engine_setWhitePoint(__EngineHandle__* h, double r, double g, double b) { return Set(h, "setWhitePoint", (r, g, b)); }
    internal static int Engine_setNeutralPoint(__EngineHandle__* h, double r, double g, double b) { return Set(h, "setNeutralPoint", (r, g, b)); }
    internal static int Engine_setBlackContrastClip(__EngineHandle__* h, double clip) { return Set(h, "setBlackContrastClip", clip); }
    internal static int Engine_setWhiteContrastClip(__EngineHandle__* h, double clip) { return Set(h, "setWhiteContrastClip", clip); }
    internal static int Engine_setEyedropperSampleSize(__EngineHandle__* h, int size) { return Set(h, "setEyedropperSampleSize", size); }
    internal static int Engine_setOverlayColor(__EngineHandle__* h, double r, double g, double b) { return Set(h, "setOverlayColor", (r, g, b)); }
    internal static int Engine_setOverlayOpacity(__EngineHandle__* h, int opacity) { return Set(h, "setOverlayOpacity", opacity); }

    // Picture
    internal static sbyte* Picture_getLastErrorString(__PictureHandle__* h) { return LastError(); }
    internal static int Picture_erase(__PictureHandle__* h) { return Erase(h); }
    internal static int Picture_saveIPTC(__PictureHandle__* h, __IPTCHandle__* iptc) { return Set(h, "saveIPTC", (IntPtr)iptc); }
    internal static int Picture_setIPTC(__PictureHandle__* h, __IPTCHandle__* iptc) { return Set(h, "setIPTC", (IntPtr)iptc); }
    internal static int Picture_rotateImageByFFM(__PictureHandle__* h, bool clockwise) { return Set(h, "rotateImageByFFM", clockwise); }
    internal static int Picture_resetMetadata(__PictureHandle__* h) { return Do(h, "resetMetadata"); }
    internal static int Picture_setProtected(__PictureHandle__* h, bool isProtected) { return Set(h, "setProtected", isProtected); }
    internal static int Picture_getFileThumbnailData(__PictureHandle__* h, int rowByteCount, byte* data, int width, int height) { return Thumbnail(h, data, rowByteCount, width, height); }
    internal static int Picture_getResolution(__PictureHandle__* h, int* width, int* height) { int e = Get(h, "resolution", out *width); *height = *width; return e; }

    // Filter
    internal static sbyte* Filter_getLastErrorString(__FilterHandle__* h) { return LastError(); }
    internal static int Filter_getName(__FilterHandle__* h, sbyte** name) { string s; int e = Get(h, "name", out s); if (e == 0) *name = LendString(Find(h), "name", s); return e; }
    internal static int Filter_getSymbolicName(__FilterHandle__* h, sbyte** name) { string s; int e = Get(h, "symbolicName", out s); if (e == 0) *name = LendString(Find(h), "symbolicName", s); return e; }
    internal static int Filter_getAllDialogParameter(__FilterHandle__* h, string prefix, sbyte*** names) { StandInObject o = Find(h); if (o == null) return InvalidHandle; *names = LendStrings(o, "dialogParameters", new List<string>(o.Parameters.Keys).FindAll(n => n.StartsWith(prefix, StringComparison.Ordinal))); return 0; }
    internal static int Filter_getInteger(__FilterHandle__* h, string name, int* value) { return Param(h, name, out *value); }
    internal static int Filter_getDouble(__FilterHandle__* h, string name, double* value) { return Param(h, name, out *value); }
    internal static int Filter_getPoint(__FilterHandle__* h, string name, int* x, int* y) { Point p; int e = Param(h, name, out p); *x = p.X; *y = p.Y; return e; }
    internal static int Filter_getRGB(__FilterHandle__* h, string name, double* r, double* g, double* b) { double[] c; int e = Param(h, name, out c); if (e == 0) { *r = c[0]; *g = c[1]; *b = c[2]; } return e; }
    internal static int Filter_getString(__FilterHandle__* h, string name, sbyte** text) { string s; int e = Param(h, name, out s); if (e == 0) *text = LendString(Find(h), name, s); return e; }
    internal static int Filter_getStringArray(__FilterHandle__* h, string name, sbyte*** texts) { string[] s; int e = Param(h, name, out s); if (e == 0) *texts = LendStrings(Find(h), name, s); return e; }
    internal static int Filter_getHistogram(__FilterHandle__* h, string name, int** values, int* count) { int[] v; int e = Param(h, name, out v); if (e == 0) { *count = v.Length; *values = (int*)Lend(Find(h), name, 4 * v.Length); Marshal.Copy(v, 0, (IntPtr)(*values), v.Length); } return e; }
    internal static int Filter_getPoints(__FilterHandle__* h, string name, double** xy, int* count) { double[] v; int e = Param(h, name, out v); if (e == 0) { *count = v.Length / 2; *xy = (double*)Lend(Find(h), name, 8 * v.Length); Marshal.Copy(v, 0, (IntPtr)(*xy), v.Length); } return e; }
    internal static int Filter_getLUT(__FilterHandle__* h, string name, global::XnikLUT** lut)
    {
        pelvavioLut l;
        int e = Param(h, name, out l);
        if (e != 0)
            return e;
        *lut = (global::XnikLUT*)Lend(Find(h), name, sizeof(global::XnikLUT) + l.elements.Length);
        (*lut)->elementNumber = l.elementNumber;
        (*lut)->elementSize = l.elementSize;
        (*lut)->elements = (int)(*lut + 1);
        Marshal.Copy(l.elements, 0, (IntPtr)(*lut + 1), l.elements.Length);
        return 0;
    }
    internal static int Filter_setInteger(__FilterHandle__* h, string name, int value) { return SetParam(h, name, value); }
    internal static int Filter_setDouble(__FilterHandle__* h, string name, double value) { return SetParam(h, name, value); }
    internal static int Filter_setPoint(__FilterHandle__* h, string name, int x, int y) { return SetParam(h, name, new Point(x, y)); }
    internal static int Filter_setRGB(__FilterHandle__* h, string name, double r, double g, double b) { return SetParam(h, name, new[] { r, g, b }); }
    internal static int Filter_setString(__FilterHandle__* h, string name, string value) { return SetParam(h, name, value); }
    internal static int Filter_setStringArray(__FilterHandle__* h, string name, sbyte** values) { return SetParam(h, name, ReadStrings(values)); }
    internal static int Filter_setPoints(__FilterHandle__* h, string name, double* xy, int count) { double[] v = new double[2 * count]; Marshal.Copy((IntPtr)xy, v, 0, v.Length); return SetParam(h, name, v); }
    internal static int Filter_setLUT(__FilterHandle__* h, string name, global::XnikLUT* lut)
    {
        if (Find(h) == null)
            return InvalidHandle;
        pelvavioLut l = new pelvavioLut();
        l.elementNumber = lut->elementNumber;
        l.elementSize = lut->elementSize;
        l.elements = new byte[l.elementNumber * l.elementSize];
        Marshal.Copy((IntPtr)lut->elements, l.elements, 0, l.elements.Length);
        return SetParam(h, name, l);
    }
    internal static int Filter_fireEvent(__FilterHandle__* h, string name) { int count; int e = Param(h, name, out count); return e != 0 ? e : SetParam(h, name, count + 1); }
    internal static int Filter_isParameterEnabled(__FilterHandle__* h, string name, bool* enabled) { return Holds(h, name, enabled); }
    internal static int Filter_setOn(__FilterHandle__* h, bool value) { return Set(h, "setOn", value); }
    internal static int Filter_setUserOn(__FilterHandle__* h, bool value) { return Set(h, "setUserOn", value); }
    internal static int Filter_setControlPointOn(__FilterHandle__* h, int nr, bool value) { return Set(h, "setControlPointOn:" + nr, value); }
    internal static int Filter_beginUndoStep(__FilterHandle__* h) { return Do(h, "beginUndoStep"); }
    internal static int Filter_backupParameter(__FilterHandle__* h) { return Do(h, "backupParameter"); }
    internal static int Filter_restoreParameter(__FilterHandle__* h) { return Do(h, "restoreParameter"); }
    internal static int Filter_clearBackupParameter(__FilterHandle__* h) { return Do(h, "clearBackupParameter"); }
    internal static int Filter_restoreOriginalParameters(__FilterHandle__* h) { return Do(h, "restoreOriginalParameters"); }
    internal static int Filter_copyParametersTo(__FilterHandle__* h, sbyte** names, __FilterHandle__* dst) { return CopyParams(h, dst, ReadStrings(names) ?? new string[0]); }
    internal static int Filter_copyOpacityTo(__FilterHandle__* h, __FilterHandle__* dst) { return CopyParams(h, dst, new[] { "opacity" }); }

    // FilterChain
    internal static sbyte* FilterChain_getLastErrorString(__FilterChainHandle__* h) { return LastError(); }
    internal static int FilterChain_eraseFilterChain(__FilterChainHandle__* h) { return Erase(h); }
    internal static int FilterChain_getView(__FilterChainHandle__* h, global::recalcChain viewType, __FilterChainViewHandle__** view)
    {
        object known;
        StandInObject o = Find(h);
        if (o == null)
            return InvalidHandle;
        if (!o.Values.TryGetValue("view:" + (int)viewType, out known))
        {
            StandInObject state = new StandInObject();
            state.Values["chain"] = (IntPtr)h;
            state.Values["viewType"] = (int)viewType;
            o.Values["view:" + (int)viewType] = known = NewObject(state);
        }
        *view = (__FilterChainViewHandle__*)(IntPtr)known;
        return 0;
    }
    internal static int FilterChain_revert(__FilterChainHandle__* h) { return Do(h, "revert"); }
    internal static int FilterChain_unsetGreyedOut(__FilterChainHandle__* h, __FilterStepHandle__* step) { return Set(h, "unsetGreyedOut", (IntPtr)step); }
    internal static int FilterChain_getThumbnailData(__FilterChainHandle__* h, __FilterHandle__* last, global::LayerPosition position, byte* memory, int rowByte, int width, int height) { IntPtr picture; int e = Get(h, "picture", out picture); return e != 0 ? e : Thumbnail((void*)picture, memory, rowByte, width, height); }
    internal static int FilterChain_setInkingStep(__FilterChainHandle__* h, __FilterStepHandle__* step) { return Set(h, "setInkingStep", (IntPtr)step); }
    internal static int FilterChain_setInkingMode(__FilterChainHandle__* h, global::InkingMode mode) { return Set(h, "setInkingMode", (int)mode); }
    internal static int FilterChain_getBlinkOn(__FilterChainHandle__* h, byte* input, byte* output, int rowByte, int width, int height, int begin, int end, global::colorChannels cc, int x0, int y0, int x1, int y1) { return Blink(h, input, output, rowByte, width, height, begin, end, (int)cc, x0, y0, x1, y1, true); }
    internal static int FilterChain_getBlinkOff(__FilterChainHandle__* h, byte* input, byte* output, int rowByte, int width, int height, int begin, int end, global::colorChannels cc, int x0, int y0, int x1, int y1) { return Blink(h, input, output, rowByte, width, height, begin, end, (int)cc, x0, y0, x1, y1, false); }
    internal static int FilterChain_setLostHighlights(__FilterChainHandle__* h, bool isOn) { return Set(h, "setLostHighlights", isOn); }
    internal static int FilterChain_setLostShadows(__FilterChainHandle__* h, bool isOn) { return Set(h, "setLostShadows", isOn); }
    internal static int FilterChain_setDoubleThreshold(__FilterChainHandle__* h, bool isOn, int begin, int end, global::colorChannels cc) { return Set(h, "setDoubleThreshold", (isOn, begin, end, (int)cc)); }
    internal static int FilterChain_freeHistogram(__FilterChainHandle__* h) { return Do(h, "freeHistogram"); }
    internal static int FilterChain_recalcThumbnail(__FilterChainHandle__* h, byte* memory, int rowByte) { return Do(h, "recalcThumbnail"); }
    internal static int FilterChain_recalcRect(__FilterChainHandle__* h, global::recalcChain viewType, int x0, int y0, int x1, int y1, int priority)
    {
        if (x1 == 0 || y1 == 0)
            return Find(h) == null ? InvalidHandle : Fail(Error.INVALID_PARAMETER_VALUE, "incorrect arguments: the lower right corner is zero");
        return Set(h, "recalcRect", ((int)viewType, x0, y0, x1, y1, priority));
    }
    internal static int FilterChain_cancelAllJobs(__FilterChainHandle__* h) { return Do(h, "cancelAllJobs"); }
    internal static int FilterChain_removeFilterStep(__FilterChainHandle__* h, __FilterStepHandle__* step) { return RemoveItem(h, (long)step); }
    internal static int FilterChain_removeFilterStepAt(__FilterChainHandle__* h, int nr) { return RemoveItemAt(h, nr); }
    internal static int FilterChain_setPicture(__FilterChainHandle__* h, __PictureHandle__* picture, bool useHistory) { return Set(h, "useHistory", useHistory) | Set(h, "loaded", true) | Set(h, "picture", (IntPtr)picture); }
    internal static int FilterChain_setPictureWithoutLoading(__FilterChainHandle__* h, __PictureHandle__* picture, bool useHistory) { return Set(h, "useHistory", useHistory) | Set(h, "loaded", false) | Set(h, "picture", (IntPtr)picture); }
    internal static int FilterChain_loadPicture(__FilterChainHandle__* h) { IntPtr picture; int e = Get(h, "picture", out picture); return e != 0 ? e : Set(h, "loaded", true); }
    internal static int FilterChain_setUndoSectionBegin(__FilterChainHandle__* h) { return Do(h, "setUndoSectionBegin"); }
    internal static int FilterChain_setUndoSectionEnd(__FilterChainHandle__* h) { return Do(h, "setUndoSectionEnd"); }
    internal static int FilterChain_setUndoCancelMarker(__FilterChainHandle__* h) { return Do(h, "setUndoCancelMarker"); }
    internal static int FilterChain_undoUntilCancelMarker(__FilterChainHandle__* h, __FilterHandle__* filter) { return Set(h, "undoUntilCancelMarker", (IntPtr)filter); }
    internal static int FilterChain_removeCancelMarker(__FilterChainHandle__* h) { return Do(h, "removeCancelMarker"); }
    internal static int FilterChain_removeUndo(__FilterChainHandle__* h) { return Do(h, "removeUndo"); }
    internal static int FilterChain_cancelCurrentTask(__FilterChainHandle__* h) { return Do(h, "cancelCurrentTask"); }
    internal static int FilterChain_resetCancel(__FilterChainHandle__* h) { return Do(h, "resetCancel"); }
    internal static int FilterChain_clear(__FilterChainHandle__* h) { StandInObject o = Find(h); if (o == null) return InvalidHandle; o.Items.Clear(); return 0; }
    internal static int FilterChain_append(__FilterChainHandle__* h, __FilterChainHandle__* other) { return TakeItems(h, other, false); }
    internal static int FilterChain_replace(__FilterChainHandle__* h, __FilterChainHandle__* other) { return TakeItems(h, other, true); }

    // FilterStep
    internal static sbyte* FilterStep_getLastErrorString(__FilterStepHandle__* h) { return LastError(); }
    internal static int FilterStep_unsetGreyedOut(__FilterStepHandle__* h) { return Do(h, "unsetGreyedOut"); }
    internal static int FilterStep_backup(__FilterStepHandle__* h) { return Do(h, "backup"); }
    internal static int FilterStep_restore(__FilterStepHandle__* h) { return Do(h, "restore"); }
    internal static int FilterStep_clearBackup(__FilterStepHandle__* h) { return Do(h, "clearBackup"); }
    internal static int FilterStep_backupSelections(__FilterStepHandle__* h) { return Do(h, "backupSelections"); }
    internal static int FilterStep_restoreSelections(__FilterStepHandle__* h) { return Do(h, "restoreSelections"); }
    internal static int FilterStep_clearBackupSelections(__FilterStepHandle__* h) { return Do(h, "clearBackupSelections"); }
    internal static int FilterStep_setUserOn(__FilterStepHandle__* h, bool value) { return Set(h, "setUserOn", value); }
    internal static int FilterStep_beginUndoStep(__FilterStepHandle__* h) { return Do(h, "beginUndoStep"); }
    internal static int FilterStep_setMixerOn(__FilterStepHandle__* h, bool isOn) { return Set(h, "setMixerOn", isOn); }
    internal static int FilterStep_setControlPointsOn(__FilterStepHandle__* h, bool isOn) { return Set(h, "setControlPointsOn", isOn); }
    internal static int FilterStep_setPaintToolsOn(__FilterStepHandle__* h, bool isOn) { return Set(h, "setPaintToolsOn", isOn); }
    internal static int FilterStep_setFeatherOn(__FilterStepHandle__* h, bool isOn) { return Set(h, "setFeatherOn", isOn); }
    internal static int FilterStep_setFeather(__FilterStepHandle__* h, int feather) { return Set(h, "setFeather", feather); }
    internal static int FilterStep_setBaseFillOn(__FilterStepHandle__* h, bool isOn) { return Set(h, "setBaseFillOn", isOn); }
    internal static int FilterStep_setBaseFill(__FilterStepHandle__* h, int opacity) { return Set(h, "setBaseFill", opacity); }
    internal static int FilterStep_setInkingMode(__FilterStepHandle__* h, global::InkingMode mode) { return Set(h, "setInkingMode", (int)mode); }
    internal static int FilterStep_deleteControlPoint(__FilterStepHandle__* h, int index) { return Do(h, "deleteControlPoint:" + index); }
    internal static int FilterStep_setControlPointOn(__FilterStepHandle__* h, int index, bool value) { return Set(h, "setControlPointOn:" + index, value); }
    internal static int FilterStep_setControlPointSize(__FilterStepHandle__* h, int index, int size) { return Set(h, "setControlPointSize:" + index, size); }
    internal static int FilterStep_setControlPointOpacity(__FilterStepHandle__* h, int index, int opacity) { return Set(h, "setControlPointOpacity:" + index, opacity); }
    internal static int FilterStep_setControlPointPosition(__FilterStepHandle__* h, int index, int x, int y) { return Set(h, "setControlPointPosition:" + index, (x, y)); }
    internal static int FilterStep_moveLastSelection(__FilterStepHandle__* h, int dx, int dy) { return Set(h, "moveLastSelection", (dx, dy)); }
    internal static int FilterStep_moveAllSelections(__FilterStepHandle__* h, int dx, int dy) { return Set(h, "moveAllSelections", (dx, dy)); }
    internal static int FilterStep_removeFilter(__FilterStepHandle__* h, __FilterHandle__* filter) { return RemoveItem(h, (long)filter); }
    internal static int FilterStep_removeFilterAt(__FilterStepHandle__* h, int nr) { return RemoveItemAt(h, nr); }
    internal static int FilterStep_eraseLastSelection(__FilterStepHandle__* h) { return Do(h, "eraseLastSelection"); }
    internal static int FilterStep_eraseLastSelectionTool(__FilterStepHandle__* h) { return Do(h, "eraseLastSelectionTool"); }
    internal static int FilterStep_eraseAllSelections(__FilterStepHandle__* h) { return Do(h, "eraseAllSelections"); }
    internal static int FilterStep_eraseAllSelectionTools(__FilterStepHandle__* h) { return Do(h, "eraseAllSelectionTools"); }
    internal static int FilterStep_eraseAllPaintTools(__FilterStepHandle__* h) { return Do(h, "eraseAllPaintTools"); }
    internal static int FilterStep_copyFilter(__FilterStepHandle__* h, __FilterHandle__* src, __FilterHandle__* dst) { return Find(h) == null ? InvalidHandle : CopyParams(src, dst, null); }
    internal static int FilterStep_copyAllSelections(__FilterStepHandle__* h, __FilterStepHandle__* src, global::SelectionCopyType types) { return Find(src) == null ? InvalidHandle : Set(h, "copyAllSelections", ((IntPtr)src, (int)types)); }
    internal static int FilterStep_copyFeather(__FilterStepHandle__* h, __FilterStepHandle__* dst) { int feather; int e = Get(h, "setFeather", out feather); return e != 0 ? e : Set(dst, "setFeather", feather); }

    // FilterChainView
    internal static sbyte* FilterChainView_getLastErrorString(__FilterChainViewHandle__* h) { return LastError(); }
    internal static int FilterChainView_getImageSize(__FilterChainViewHandle__* h, int* width, int* height) { return ImageSize(h, width, height); }
    internal static int FilterChainView_requestRegion(__FilterChainViewHandle__* h, int x, int y, int w, int hh) { return Set(h, "requestRegion", (x, y, w, hh)); }
    internal static int FilterChainView_requestOverallRegion(__FilterChainViewHandle__* h, int x, int y, int w, int hh) { return Set(h, "requestOverallRegion", (x, y, w, hh)); }
    internal static int FilterChainView_cancelAllJobs(__FilterChainViewHandle__* h) { return Do(h, "cancelAllJobs"); }
    internal static int FilterChainView_setScaleFactor(__FilterChainViewHandle__* h, double factor) { return Set(h, "setScaleFactor", factor); }
    internal static int FilterChainView_setBlinkParameter(__FilterChainViewHandle__* h, int begin, int end, global::colorChannels cc) { return Set(h, "setBlinkParameter", (begin, end, (int)cc)); }
    internal static int FilterChainView_setLostHighlights(__FilterChainViewHandle__* h, bool isOn) { return Set(h, "setLostHighlights", isOn); }
    internal static int FilterChainView_setLostShadows(__FilterChainViewHandle__* h, bool isOn) { return Set(h, "setLostShadows", isOn); }
    internal static int FilterChainView_setDoubleThreshold(__FilterChainViewHandle__* h, bool isOn, int begin, int end, global::colorChannels cc) { return Set(h, "setDoubleThreshold", (isOn, begin, end, (int)cc)); }
    internal static int FilterChainView_setOutputProfileID(__FilterChainViewHandle__* h, int profileID) { return Set(h, "setOutputProfileID", profileID); }
    internal static int FilterChainView_setScreenNr(__FilterChainViewHandle__* h, int screen) { return Set(h, "setScreenNr", screen); }
    internal static int FilterChainView_setOutputIntent(__FilterChainViewHandle__* h, global::CM_RenderingIntent intent) { return Set(h, "setOutputIntent", (int)intent); }
    internal static int FilterChainView_setProofingOn(__FilterChainViewHandle__* h, int value) { return Set(h, "setProofingOn", value); }
    internal static int FilterChainView_setProofingProfile(__FilterChainViewHandle__* h, int profileID) { return Set(h, "setProofingProfile", profileID); }
    internal static int FilterChainView_setProofingIntent(__FilterChainViewHandle__* h, global::CM_RenderingIntent intent) { return Set(h, "setProofingIntent", (int)intent); }
    internal static int FilterChainView_setBlackPointCorrectionOn(__FilterChainViewHandle__* h, bool value) { return Set(h, "setBlackPointCorrectionOn", value); }

    // SavePicture
    internal static sbyte* SavePicture_getLastErrorString(__SavePictureHandle__* h) { return LastError(); }
    internal static int SavePicture_eraseSave(__SavePictureHandle__* h) { return Erase(h); }
    internal static int SavePicture_save(__SavePictureHandle__* h) { return Do(h, "save"); }
    internal static int SavePicture_saveWithCache(__SavePictureHandle__* h) { return Do(h, "saveWithCache"); }
    internal static int SavePicture_saveTemporarily(__SavePictureHandle__* h) { return Do(h, "saveTemporarily"); }
    internal static int SavePicture_copyUsedParametersTo(__SavePictureHandle__* h, __SavePictureHandle__* dst) { return CopyParams(h, dst, null); }
    internal static int SavePicture_getDoubleSave(__SavePictureHandle__* h, string name, double* value) { return Param(h, name, out *value); }
    internal static int SavePicture_getIntegerSave(__SavePictureHandle__* h, string name, int* value) { return Param(h, name, out *value); }
    internal static int SavePicture_setDoubleSave(__SavePictureHandle__* h, string name, double value) { return SetParam(h, name, value); }
    internal static int SavePicture_setIntegerSave(__SavePictureHandle__* h, string name, int value) { return SetParam(h, name, value); }
    internal static int SavePicture_isParameterEnabled(__SavePictureHandle__* h, string name, bool* enabled) { return Holds(h, name, enabled); }

    // ColorManager, ColorProfileList, CacheDbManager, CommunicationChannel, selections
    internal static sbyte* ColorManager_getLastErrorString(__ColorManagerHandle__* h) { return LastError(); }
    internal static int ColorManager_eraseColorManager(__ColorManagerHandle__* h) { return Erase(h); }
    internal static int ColorManager_setDefaultRenderingIntent(__ColorManagerHandle__* h, global::CM_RenderingIntent intent) { return Set(h, "setDefaultRenderingIntent", (int)intent); }
    internal static int ColorManager_setDefaultRgbProfileId(__ColorManagerHandle__* h, int id) { return Set(h, "setDefaultRgbProfileId", id); }
    internal static int ColorManager_setDefaultCmykProfileId(__ColorManagerHandle__* h, int id) { return Set(h, "setDefaultCmykProfileId", id); }
    internal static int ColorManager_setOverrideEmbeddedProfiles(__ColorManagerHandle__* h, bool value) { return Set(h, "setOverrideEmbeddedProfiles", value); }
    internal static int ColorManager_setBlackPointCorrectionOn(__ColorManagerHandle__* h, bool value) { return Set(h, "setBlackPointCorrectionOn", value); }
    internal static sbyte* ColorProfileList_getLastErrorString(__ColorProfileListHandle__* h) { return LastError(); }
    internal static int ColorProfileList_erase(__ColorProfileListHandle__* h) { return Erase(h); }
    internal static sbyte* CacheDbManager_getLastErrorString(__CacheDbManagerHandle__* h) { return LastError(); }
    internal static int CacheDbManager_setImageCacheEnabled(__CacheDbManagerHandle__* h, int value) { return Set(h, "setImageCacheEnabled", value); }
    internal static int CacheDbManager_setMaximumMegabytes(__CacheDbManagerHandle__* h, int value) { return Set(h, "setMaximumMegabytes", value); }
    internal static int CacheDbManager_clearCache(__CacheDbManagerHandle__* h) { return Do(h, "clearCache"); }
    internal static int CacheDbManager_clearCacheForThumbnails(__CacheDbManagerHandle__* h) { return Do(h, "clearCacheForThumbnails"); }
    internal static int CacheDbManager_eraseCacheDbManager(__CacheDbManagerHandle__* h) { return Erase(h); }
    internal static sbyte* CommunicationChannel_getLastErrorString(__CommunicationChannelHandle__* h) { return LastError(); }
    internal static int CommunicationChannel_erase(__CommunicationChannelHandle__* h) { return Erase(h); }
    internal static int CommunicationChannel_shutdown(__CommunicationChannelHandle__* h) { return Do(h, "shutdown"); }
    internal static sbyte* Selection_getLastErrorString(dll.__SelectionHandle__* h) { return LastError(); }
    internal static int Selection_clear(dll.__SelectionHandle__* h) { return Do(h, "clear"); }
    internal static sbyte* SelectionTool_getLastErrorString(dll.__SelectionToolHandle__* h) { return LastError(); }
    internal static int SelectionTool_clear(dll.__SelectionToolHandle__* h) { return Do(h, "clear"); }
}
