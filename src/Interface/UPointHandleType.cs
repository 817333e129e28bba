/*
 * Kinds of handle; INVALID is zero here, and values 1 to 8 match NewtonHandleType.
 */
namespace pelvavio.Interface
{
    public enum UPointHandleType
    {
        INVALID = 0,
        COLOR_RGB = 1,
        COLOR_HSB = 2,
        COLOR_BCW = 3,
        COLOR_ALL = 4,
        REDEYE = 5,
        BLACKPOINT = 6,
        WHITEPOINT = 7,
        NEUTRALPOINT = 8
    }
}
