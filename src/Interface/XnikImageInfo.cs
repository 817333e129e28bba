/*
 * Holds image metadata as public fields with no behaviour and no checks. A field keeps its default
 * until a filler sets it: null for strings, 0 for numbers and false for Float.
 */
namespace pelvavio.Interface
{
    /// <summary>
    /// Managed copy of the native image information, filled by InterfaceHelper.convert2mcpp.
    /// </summary>
    public class XnikImageInfo
    {
        public string CameraVendor;
        public string CameraModel;
        /// <summary>
        /// This is a string, not System.DateTime, so no parsing or format is enforced. Inside this
        /// class the name also hides the System.DateTime type.
        /// </summary>
        public string DateTime;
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
        public string Whitebalance;
        public int MeteringMode;
        public string ExposureProgram;
        public string AFMode;
        public int ResolutionUnit;
        public int XResolution;
        public int YResolution;
        public int OriginalBitsPerPixel;
        public ColorMode OriginalColorMode;
        public string Sensitivity;
        public int WorkingProfileId;
        public int WorkingBitsPerChannel;
        public bool Float;
    }
}
