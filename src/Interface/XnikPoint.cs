/*
 * A mutable pair of integer coordinates, kept by reference because it is a class.
 */
namespace pelvavio.Interface
{
    public class XnikPoint
    {
        public int x;
        public int y;
    }
}
