/*
 * A point with double-precision coordinates.
 */
namespace pelvavio.Interface.Types
{
    public struct IPMDblPoint
    {
        public double x;
        public double y;
    }
}
