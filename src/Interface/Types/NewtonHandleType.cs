/*
 * Kinds of handle; INVALID = -1 sits below NONE = 0.
 */
namespace pelvavio.Interface.Types
{
    public enum NewtonHandleType
    {
        INVALID = -1,
        NONE = 0,
        RGB = 1,
        HSB = 2,
        BCS = 3,
        ALL = 4,
        REDEYE = 5,
        BLACKPOINT = 6,
        WHITEPOINT = 7,
        NEUTRALPOINT = 8
    }
}
