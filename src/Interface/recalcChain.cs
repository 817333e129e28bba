/*
 * Recalculation chains, with First and Last bounding 0 to 4 and All = 0xff.
 */
namespace pelvavio.Interface
{
    public enum recalcChain
    {
        None = -1,
        First = 0,
        Picture = 0,
        View = 1,
        Thumbnail = 2,
        PrintPreview = 3,
        Percent25 = 4,
        Last = 4,
        All = 0xff
    }
}
