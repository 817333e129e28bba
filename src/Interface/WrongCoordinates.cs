/*
 * An exception type with no constructor of its own, so no message.
 */
namespace pelvavio.Interface
{
    public class WrongCoordinates : System.Exception
    {
    }
}
