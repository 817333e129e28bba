/*
 * Checks InterfaceHelper's conversions between native structures and managed types. Native data is
 * allocated with Module1.@new, filled field by field, converted and compared. Managed values are
 * converted to native memory and read back as raw 32-bit slots, since pointers are held in int
 * fields. Vectors of native strings, null-terminated string arrays and freeing those arrays are
 * covered too.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using pelvavio;
using pelvavio.Interface;
using M = pelvavio.Interface;
using Xunit;

// Native data is built on the stand-in heap, below 2 GB, where the 32-bit addresses hold.
public unsafe class MarshallingTests
{
    /// <summary>
    /// Clears the block so that any field the test leaves unset reads as zero.
    /// </summary>
    static T* Alloc<T>() where T : unmanaged
    {
        T* p = (T*)Module1.@new((uint)sizeof(T));
        *p = default(T);
        return p;
    }

    /// <summary>
    /// convert2c makes a native copy of the string; its address is returned as an int, the width of
    /// the native string fields.
    /// </summary>
    static int NativeString(string s)
    {
        sbyte** array = InterfaceHelper.convert2c(new[] { s });
        return (int)array[0];
    }

    [Fact]
    public void ImageInfoIsCopiedFieldByField()
    {
        global::XnikImageInfo* n = Alloc<global::XnikImageInfo>();
        n->CameraVendor = NativeString("Vendor");
        n->CameraModel = NativeString("Model 1");
        n->DateTime = NativeString("2026:12:14");
        n->Height = 3000;
        n->Width = 4000;
        n->FlashUsed = 1;
        n->FocalLength = 50.5;
        n->ExposureTime = 0.004;
        n->ApertureFNumber = 2.8;
        n->Distance = 3.5;
        n->CCDWidth = 23.6;
        n->ExposureBias = -0.3;
        n->FocalLength35mmEquiv = 75;
        n->ISOequivalent = 200;
        n->LightSource = 4;
        n->Whitebalance = NativeString("Auto");
        n->MeteringMode = 5;
        n->ExposureProgram = NativeString("Manual");
        n->AFMode = NativeString("AF-S");
        n->ResolutionUnit = 2;
        n->XResolution = 300;
        n->YResolution = 240;
        n->OriginalBitsPerPixel = 12;
        n->OriginalColorMode = 3;
        n->Sensitivity = 0;
        n->WorkingProfileId = 7;
        n->WorkingBitsPerChannel = 16;
        n->Float = 2;

        M.XnikImageInfo m = InterfaceHelper.convert2mcpp(n);

        // OriginalColorMode 3 comes back as ColorMode.RAW, Sensitivity 0 comes back as null, and
        // Float 2 comes back as true, so any nonzero Float counts as true, as the zero case below
        // confirms.
        Assert.Equal(new object[] { "Vendor", "Model 1", "2026:12:14", 3000, 4000, 1, 50.5, 0.004, 2.8, 3.5, 23.6, -0.3, 75, 200, 4, "Auto", 5, "Manual", "AF-S", 2, 300, 240, 12, ColorMode.RAW, null, 7, 16, true },
            new object[] { m.CameraVendor, m.CameraModel, m.DateTime, m.Height, m.Width, m.FlashUsed, m.FocalLength, m.ExposureTime, m.ApertureFNumber, m.Distance, m.CCDWidth, m.ExposureBias, m.FocalLength35mmEquiv, m.ISOequivalent, m.LightSource, m.Whitebalance, m.MeteringMode, m.ExposureProgram, m.AFMode, m.ResolutionUnit, m.XResolution, m.YResolution, m.OriginalBitsPerPixel, m.OriginalColorMode, m.Sensitivity, m.WorkingProfileId, m.WorkingBitsPerChannel, m.Float });
        n->Float = 0;
        Assert.False(InterfaceHelper.convert2mcpp(n).Float);
    }

    [Fact]
    public void PointIsCopied()
    {
        global::XnikPoint* n = Alloc<global::XnikPoint>();
        n->x = -3;
        n->y = 17;
        M.XnikPoint m = InterfaceHelper.convert2mcpp(n);
        Assert.Equal(-3, m.x);
        Assert.Equal(17, m.y);
    }

    [Fact]
    public void ControlPointHandleRoundTripsThroughFifteenNativeInts()
    {
        var h = new M.XnikNewtonHandle
        {
            type = M.UPointHandleType.REDEYE, active = true, point = new M.XnikPoint { x = 10, y = 20 },
            size = 1.5f, hue = 2, saturation = 3, brightness = 4, warmth = 5, contrast = 6,
            red = 7, green = 8, blue = 9, constrain = false, inking = true
        };
        // Read as int slots: type REDEYE is 5, active is 1, then the point's x and y; slots 13 and
        // 14 hold constrain and inking as 0 and 1.
        global::XnikNewtonHandle* n = InterfaceHelper.convert2c(h);
        int* slots = (int*)n;
        Assert.Equal(new[] { 5, 1, 10, 20 }, new[] { slots[0], slots[1], slots[2], slots[3] });
        Assert.Equal(new[] { 0, 1 }, new[] { slots[13], slots[14] });

        M.XnikNewtonHandle back = InterfaceHelper.convert2mcpp(n);
        Assert.Equal(M.UPointHandleType.REDEYE, back.type);
        Assert.True(back.active);
        Assert.Equal(new[] { 10, 20 }, new[] { back.point.x, back.point.y });
        // Every numeric field survives the round trip, including the fractional size.
        Assert.Equal(new[] { 1.5f, 2, 3, 4, 5, 6, 7, 8, 9 }, new[] { back.size, back.hue, back.saturation, back.brightness, back.warmth, back.contrast, back.red, back.green, back.blue });
        Assert.False(back.constrain);
        Assert.True(back.inking);
    }

    [Fact]
    public void LutIsWrittenAsThreeNativeInts()
    {
        // elements is copied as a plain int and is not followed as a pointer.
        global::XnikLUT* n = InterfaceHelper.convert2c(new M.XnikLUT { elementNumber = 256, elementSize = 2, elements = 0x1234 });
        Assert.Equal(new[] { 256, 2, 0x1234 }, new[] { n->elementNumber, n->elementSize, n->elements });
    }

    // A 32-bit string object of 28 bytes: inline text while the capacity at offset 20 is below 16,
    // otherwise a pointer to the text at offset 0.
    static void WriteString(byte* slot, string s)
    {
        // The NUL is appended so the inline copy is terminated. Texts under 16 characters go
        // inside the object with capacity 15, longer ones go through a heap copy with capacity
        // equal to the length, and the length always sits at offset 16.
        byte[] bytes = System.Text.Encoding.ASCII.GetBytes(s + "\0");
        if (s.Length < 16)
        {
            Marshal.Copy(bytes, 0, (System.IntPtr)slot, bytes.Length);
            *(uint*)(slot + 20) = 15;
        }
        else
        {
            *(int*)slot = NativeString(s);
            *(uint*)(slot + 20) = (uint)s.Length;
        }
        *(uint*)(slot + 16) = (uint)s.Length;
    }

    [Fact]
    public void VectorOfStringsReadsInlineAndHeapText()
    {
        // Three adjacent 28-byte string objects: one inline, one on the heap, and one empty.
        byte* elements = (byte*)Module1.@new(3 * 28);
        WriteString(elements, "short");
        WriteString(elements + 28, "a string longer than fifteen");
        WriteString(elements + 56, "");
        int* vector = (int*)Module1.@new(12);
        // The vector holds three pointers: begin, end at 84 bytes (3 × 28) past begin, and the end
        // of capacity.
        vector[0] = (int)elements;
        vector[1] = (int)(elements + 84);
        vector[2] = vector[1];

        Assert.Equal(new[] { "short", "a string longer than fifteen", "" }, InterfaceHelper.convert2mcpp((std.vector<std.@string>*)vector));
        // Begin equal to end makes an empty vector, which converts to an empty array.
        vector[1] = vector[0];
        Assert.Empty(InterfaceHelper.convert2mcpp((std.vector<std.@string>*)vector));
    }

    [Fact]
    public void StringArraysRoundTripThroughNullTerminatedNativeArrays()
    {
        sbyte** native = InterfaceHelper.convert2c(new[] { "Contrast", "", "Brightness" });
        // convert2c adds a null slot after the last string, here at index 3.
        Assert.True(native[3] == null);
        Assert.Equal(new[] { "Contrast", "", "Brightness" }, InterfaceHelper.convert2mcpp(native));
        // The heap's lock keeps other tests from taking the freed blocks before they are seen.
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
        var freeBlocks = (HashSet<long>)typeof(Module1).GetField("freeBlocks", flags).GetValue(null);
        lock (typeof(Module1).GetField("blockSizes", flags).GetValue(null))
        {
            // With true, both the array block and the string blocks it points to end up in
            // freeBlocks.
            InterfaceHelper.FreeMemory((System.IntPtr)native, true);
            Assert.Contains((long)native, freeBlocks);
            Assert.Contains((long)native[2], freeBlocks);
        }
        Assert.Equal("a/b/c", InterfaceHelper.ReplaceBackSlasheWithSlashes("a\\b\\c"));

        // null converts to null in both directions, and an empty array round-trips to an empty
        // array.
        Assert.True(InterfaceHelper.convert2c((string[])null) == null);
        Assert.Null(InterfaceHelper.convert2mcpp((sbyte**)null));
        Assert.Empty(InterfaceHelper.convert2mcpp(InterfaceHelper.convert2c(new string[0])));
    }
}
