/*
 * Font weights: the standard weight is zero, so it is the default.
 */
namespace pelvavio.Base
{
    public enum FontTypes
    {
        FONTTYPE_BOLD = 1,
        FONTTYPE_STD = 0
    }
}
