/*
 * Engine status codes grouped by hex range: 0x20s for files, 0x30s for directories, 0x40s for
 * streams and 0x50s for parameters. No member has the value 0, so a zero-initialized value has no
 * name. Several entries are written in decimal.
 */
namespace pelvavio.Interface.Types
{
    public enum EngineErrors
    {
        /// <summary>
        /// Value 3 is NOT_IMPLEMENTED and 2 is PELVAVIO_public_ERROR, out of declaration order.
        /// </summary>
        PELVAVIO_UNIMPLEMENTED = 1,
        NOT_IMPLEMENTED = 3,
        PELVAVIO_public_ERROR = 2,
        PELVAVIO_MEM_FREE_FAILED = 4,
        PELVAVIO_OPERATION_CANCELLED = 5,
        PELVAVIO_INCOMPATIBLE_VERSION = 6,
        PELVAVIO_NOT_SUPPORTED = 7,
        PELVAVIO_UNEXPECTED_EXCEPTION = 8,
        PELVAVIO_PROTECTION_VIOLATION = 9,
        PELVAVIO_NO_RESULT = 0x10,
        PELVAVIO_NOT_ENOUGH_MEMORY = 0x11,
        PELVAVIO_FILE_IO_ERROR = 0x20,
        PELVAVIO_FILE_NOT_FOUND = 0x21,
        PELVAVIO_FILE_OPEN_ERROR = 0x22,
        PELVAVIO_FILE_CLOSE_ERROR = 0x23,
        PELVAVIO_FILE_SEEK_ERROR = 0x24,
        PELVAVIO_FILE_TELL_ERROR = 0x25,
        PELVAVIO_FILE_READ_ERROR = 0x26,
        PELVAVIO_FILE_WRITE_ERROR = 0x27,
        /// <summary>
        /// The decimal 40 is 0x28, which fills the gap between 0x27 and 0x29.
        /// </summary>
        PELVAVIO_FILE_PERMISSION_ERROR = 40,
        PELVAVIO_FILE_DISK_FULL_ERROR = 0x29,
        PELVAVIO_FILE_ALREADY_EXISTS = 0x2a,
        PELVAVIO_FILE_FORMAT_UNRECOGNIZED = 0x2b,
        PELVAVIO_FILE_NAMING_NA = 0x2c,
        PELVAVIO_DIR_NOT_FOUND = 0x30,
        PELVAVIO_DIR_IO_ERROR = 0x31,
        /// <summary>
        /// The decimal 50 is 0x32, the third directory code.
        /// </summary>
        PELVAVIO_DIR_ENTRY_NOT_FOUND = 50,
        PELVAVIO_STREAM_IO_ERROR = 0x40,
        PELVAVIO_STREAM_NOT_OPEN = 0x41,
        PELVAVIO_STREAM_ALREADY_OPEN = 0x42,
        PELVAVIO_STREAM_OPEN_ERROR = 0x43,
        PELVAVIO_STREAM_CLOSE_ERROR = 0x44,
        PELVAVIO_STREAM_SEEK_ERROR = 0x45,
        /// <summary>
        /// The decimal 70 is 0x46, which fills the gap between 0x45 and 0x47.
        /// </summary>
        PELVAVIO_STREAM_TELL_ERROR = 70,
        PELVAVIO_STREAM_READ_ERROR = 0x47,
        PELVAVIO_STREAM_WRITE_ERROR = 0x48,
        PELVAVIO_STREAM_PERMISSION_ERROR = 0x49,
        PELVAVIO_STREAM_COULDNT_BEGIN_THREAD = 0x4a,
        PELVAVIO_STREAM_BAD_OPTIONS = 0x4b,
        PELVAVIO_STREAM_END_OF_STREAM = 0x4c,
        PELVAVIO_ERROR_MISSING_PARAMETER = 0x51,
        /// <summary>
        /// The decimal 80 is 0x50, one below MISSING_PARAMETER.
        /// </summary>
        PELVAVIO_ERROR_INVALID_PARAMETER_VALUE = 80,
        PELVAVIO_ERROR_COLORMODE_NOT_SUPPORTED = 0x52,
        PELVAVIO_ERROR_PIXELMODE_NOT_SUPPORTED = 0x53,
        PELVAVIO_ERROR_PREFILTER_DATA_REQUIRED = 0x54,
        PELVAVIO_ERROR_PARAMETER_MISMATCH = 0x55
    }
}
