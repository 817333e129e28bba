/*
 * A value type with three double colour channels: r, g and b.
 */
namespace pelvavio.Interface.Types
{
    public struct IPMRgb
    {
        public double r;
        public double g;
        public double b;
    }
}
