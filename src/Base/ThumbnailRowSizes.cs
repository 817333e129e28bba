/*
 * Thumbnail sizes for row view, numbered 1 to 7 by rising size; zero has no name.
 */
namespace pelvavio.Base
{
    public enum ThumbnailRowSizes
    {
        THUMB_ROW_60 = 1,
        THUMB_ROW_90 = 2,
        THUMB_ROW_120 = 3,
        THUMB_ROW_180 = 4,
        THUMB_ROW_240 = 5,
        THUMB_ROW_360 = 6,
        THUMB_ROW_480 = 7
    }
}
