/*
 * Control point kinds: selection, generic or color, numbered 0 to 2.
 */
namespace pelvavio.Editlist
{
    public enum UPointType
    {
        SELECTION_CONTROL_POINT,
        GENERIC_CONTROL_POINT,
        COLOR_CONTROL_POINT
    }
}
