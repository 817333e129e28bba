/*
 * Log severities from DEBUG = 0 up to EMERG = 7; BEGIN and END alias both ends of the range.
 */
namespace pelvavio.Interface
{
    public enum LogLevel
    {
        LEVEL_BEGIN = 0,
        DEBUG = 0,
        INFO = 1,
        NOTICE = 2,
        WARNING = 3,
        ERR = 4,
        CRIT = 5,
        ALERT = 6,
        EMERG = 7,
        LEVEL_END = 7
    }
}
