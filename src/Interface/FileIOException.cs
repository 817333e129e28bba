/*
 * An exception type that only passes its message to System.Exception.
 */
namespace pelvavio.Interface
{
    public class FileIOException : System.Exception
    {
        public FileIOException(string message) : base(message)
        {
        }
    }
}
