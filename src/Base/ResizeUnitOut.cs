/*
 * Physical output units for a resize, numbered 0 to 2.
 */
namespace pelvavio.Base
{
    public enum ResizeUnitOut
    {
        INCHES,
        MM,
        CM
    }
}
