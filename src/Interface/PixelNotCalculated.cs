/*
 * An exception type that only passes its message to System.Exception.
 */
namespace pelvavio.Interface
{
    public class PixelNotCalculated : System.Exception
    {
        public PixelNotCalculated(string message) : base(message)
        {
        }
    }
}
