using System.Runtime.InteropServices;

/// <summary>
/// Native image information with the 32-bit layout that InterfaceHelper reads: every char* is a
/// 4-byte address, so the strings are declared as int.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct XnikImageInfo
{
    public int CameraVendor;
    public int CameraModel;
    public int DateTime;
    public int Height;
    public int Width;
    public int FlashUsed;
    public double FocalLength;
    public double ExposureTime;
    public double ApertureFNumber;
    public double Distance;
    public double CCDWidth;
    public double ExposureBias;
    public int FocalLength35mmEquiv;
    public int ISOequivalent;
    public int LightSource;
    public int Whitebalance;
    public int MeteringMode;
    public int ExposureProgram;
    public int AFMode;
    public int ResolutionUnit;
    public int XResolution;
    public int YResolution;
    public int OriginalBitsPerPixel;
    public int OriginalColorMode;
    public int Sensitivity;
    public int WorkingProfileId;
    public int WorkingBitsPerChannel;
    public int Float;
}

[StructLayout(LayoutKind.Sequential)]
public struct XnikPoint
{
    public int x;
    public int y;
}

/// <summary>
/// Fifteen 4-byte slots; the booleans are ints holding 0 or 1.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct XnikNewtonHandle
{
    public int type;
    public int active;
    public XnikPoint point;
    public float size;
    public float hue;
    public float saturation;
    public float brightness;
    public float warmth;
    public float contrast;
    public float red;
    public float green;
    public float blue;
    public int constrain;
    public int inking;
}

/// <summary>
/// Three 4-byte fields; elements is the 32-bit address of elementNumber entries of elementSize
/// bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct XnikLUT
{
    public int elementNumber;
    public int elementSize;
    public int elements;
}

// Opaque handles of the engine's native objects.
public struct __EngineHandle__ { }
public struct __PictureHandle__ { }
public struct __IPTCHandle__ { }
public struct __FilterHandle__ { }
public struct __FilterChainHandle__ { }
public struct __FilterStepHandle__ { }
public struct __FilterChainViewHandle__ { }
public struct __SavePictureHandle__ { }
public struct __ColorManagerHandle__ { }
public struct __ColorProfileListHandle__ { }
public struct __ColorProfileHandle__ { }
public struct __CacheDbManagerHandle__ { }
public struct __CommunicationChannelHandle__ { }

namespace dll
{
    public struct __SelectionHandle__ { }
    public struct __SelectionToolHandle__ { }
}

// Native enums; their values are those of the managed enums of the same names in pelvavio.Interface.
public enum CM_RenderingIntent { }
public enum LayerPosition { }
public enum InkingMode { }
public enum colorChannels { }
public enum recalcChain { }
public enum SelectionCopyType { }

namespace Pelvavio.XMLUtil
{
    /// <summary>
    /// Native string table of one language.
    /// </summary>
    public struct LanguageParser { }
}
