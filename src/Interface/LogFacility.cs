/*
 * Log sources, with an inclusive range from FACILITY_BEGIN to FACILITY_END.
 */
namespace pelvavio.Interface
{
    public enum LogFacility
    {
        /// <summary>
        /// BEGIN shares 0 with CACHE and END shares 0x12 with PICTURE, so a loop from BEGIN to END
        /// inclusive visits all 19 values.
        /// </summary>
        FACILITY_BEGIN = 0,
        CACHE = 0,
        JOB = 1,
        CHAIN = 2,
        TILE = 3,
        OBJECT = 4,
        GRAPHICS = 5,
        SELECTION = 6,
        IPM = 7,
        FFM = 8,
        /// <summary>
        /// FILE = 10 is declared before IPrintDialogServices = 9, but the values run in order.
        /// </summary>
        FILE = 10,
        IPrintDialogServices = 9,
        MUTEX = 11,
        ASSERT = 12,
        PARAMETERSET = 13,
        MEMORY = 14,
        PROGRESS = 15,
        CANCEL = 0x10,
        HOST = 0x11,
        PICTURE = 0x12,
        FACILITY_END = 0x12
    }
}
