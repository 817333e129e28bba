/*
 * An exception type that only passes its message to System.Exception.
 */
namespace pelvavio.Interface
{
    public class FileFormatUnrecognizedException : System.Exception
    {
        public FileFormatUnrecognizedException(string message) : base(message)
        {
        }
    }
}
