/*
 * Thumbnail sizes for detail view, numbered from 1, so zero has no name.
 */
namespace pelvavio.Base
{
    public enum ThumbnailDetailSizes
    {
        THUMB_DETAIL_60 = 1,
        THUMB_DETAIL_90 = 2,
        THUMB_DETAIL_120 = 3
    }
}
