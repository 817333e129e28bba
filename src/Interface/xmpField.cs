/*
 * Names the XMP fields used, with ordinal values 0 and 1.
 */
namespace pelvavio.Interface
{
    public enum xmpField
    {
        PhotoshopUrgency,
        XapLabel
    }
}
