/*
 * Result codes in hex-grouped ranges: OK is zero, general and memory failures come first, then
 * file, parameter, licensing, a block starting at 0x3e8 (1000), a block starting at 0x44c (1100),
 * and the last codes near 0x7d0 (2000). Many of the low values match the same-named codes in
 * EngineErrors.
 */
namespace pelvavio.Interface
{
    public enum Error
    {
        OK = 0,
        UNIMPLEMENTED = 1,
        INTERNAL_ERROR = 2,
        MEM_ALLOC_FAILED = 3,
        MEM_FREE_FAILED = 4,
        OPERATION_CANCELLED = 5,
        INCOMPATIBLE_VERSION = 6,
        NOT_SUPPORTED = 7,
        UNEXPECTED_EXCEPTION = 8,
        PROTECTION_VIOLATION = 9,
        NO_RESULT = 0x10,
        NOT_ENOUGH_MEMORY = 0x11,
        FILE_IO_ERROR = 0x20,
        FILE_NOT_FOUND_ERROR = 0x21,
        /// <summary>
        /// The decimal 40 is 0x28, so this code falls between 0x21 and 0x2b.
        /// </summary>
        FILE_PERMISSION_ERROR = 40,
        FILE_FORMAT_UNRECOGNIZED = 0x2b,
        /// <summary>
        /// 0x51 is one above INVALID_PARAMETER_VALUE, whose decimal 80 is 0x50.
        /// </summary>
        MISSING_PARAMETER = 0x51,
        INVALID_PARAMETER_VALUE = 80,
        INVALID_FORMAT = 0x65,
        INVALID_PRODUCT_KEY = 0x66,
        TRIALVERSION_EXPIRED = 0x68,
        FULLKEY_ALREADY_REGISTERED = 0x69,
        DISABLED_PRODUCT_KEY = 0x6d,
        /// <summary>
        /// The decimal 110 is 0x6e, which lies between 0x6d and 0x6f.
        /// </summary>
        ACTIVATION_FAILED = 110,
        NETWORK_UNAVAILABLE = 0x6f,
        INVALID_HANDLE = 0x7b,
        CANT_CREATE_FFM = 0x3e8,
        CANT_FIND_IPM = 0x3e9,
        EXCEPTION_IN_FFM = 0x3ea,
        EXCEPTION_IN_IPM = 0x3eb,
        INVALID_POINTER_IN_GETTILE = 0x3ec,
        XML_PARSE_ERROR = 0x3ed,
        XML_PARSE_EXCEPTION = 0x3ee,
        UNKNOWN_PELVAVIO_EXCEPTION = 0x3ef,
        UNKNOWN_EXCEPTION = 0x3f0,
        ASSERT_EXCEPTION = 0x3f1,
        RUNTIME_EXCEPTION = 0x3f2,
        NO_MIXER_EXCEPTION = 0x3f3,
        MIXER_TURNED_OFF_EXCEPTION = 0x3f4,
        UNKNOWN_EXCEPTION_IN_IPM = 0x3f5,
        UNKNOWN_EXCEPTION_IN_FFM = 0x3f6,
        UNKNOWN_EXCEPTION_IN_HOST = 0x3f7,
        INVALID_HOST = 0x3f8,
        MISSING_FFM = 0x44c,
        TOO_MANY_FFMS = 0x44d,
        INVALID_VALUE_FROM_FFM = 0x44e,
        CANT_INSERT_FILTER = 0x44f,
        DEBUGGER_PRESENT = 0x450,
        TRIAL_KEY_FOUND = 0x451,
        FULL_KEY_NEEDED = 0x452,
        UNKNOWN_FILTER = 0x453,
        PIXEL_NOT_CALCULATED = 0x454,
        WRONG_FORMAT = 0x455,
        WRONG_COORDINATES = 0x456,
        MISSING_IMAGE_DATA = 0x457,
        UNSUPPORTED_COLOR_FORMAT = 0x458,
        JOBS_CANCELED = 0x459,
        /// <summary>
        /// 0x7cf is 1999, one below UNKNOWN_ERROR at 2000.
        /// </summary>
        BAD_HANDLE = 0x7cf,
        UNKNOWN_ERROR = 0x7d0
    }
}
