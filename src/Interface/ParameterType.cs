/*
 * Kinds of parameter values.
 */
namespace pelvavio.Interface
{
    public enum ParameterType
    {
        INVALID = 0,
        INTEGER = 1,
        DOUBLE = 2,
        BOOLEAN = 3,
        COLOR = 4,
        POINT = 5,
        CURVE = 6,
        HISTOGRAM = 7,
        LUT = 8,
        /// <summary>
        /// The value 9 is used by BITMAPHANDLE, declared near the end.
        /// </summary>
        IMAGE = 10,
        STRING = 11,
        NEWTONHANDLE = 12,
        BINARY = 13,
        STRINGARRAY = 14,
        BITMAPHANDLE = 9,
        /// <summary>
        /// 0x63 is 99, far above the other values.
        /// </summary>
        EVENT = 0x63
    }
}
