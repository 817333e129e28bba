/*
 * Holds a count and an array; nothing here keeps the two equal.
 */
namespace pelvavio.Interface.Types
{
    public struct IPMDblPointList
    {
        public int length;
        public IPMDblPoint[] points;
    }
}
