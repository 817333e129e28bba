/*
 * Input units for a resize: pixels are zero, and percent is one.
 */
namespace pelvavio.Base
{
    public enum ResizeUnitIn
    {
        PIXEL,
        PERCENT
    }
}
