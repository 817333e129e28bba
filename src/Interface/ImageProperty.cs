/*
 * Single-bit image property flags that combine with OR; for example READ_ONLY | PART_OF_PAIR is
 * 0x30.
 */
namespace pelvavio.Interface
{
    public enum ImageProperty
    {
        NONE = 0,
        CONTAINS_IPTC = 1,
        CONTAINS_VOICE_MEMO = 2,
        IMAGE_DATA_CHANGED = 4,
        HI_SPEED_CROP = 8,
        READ_ONLY = 0x10,
        PART_OF_PAIR = 0x20,
        CONTAINS_PREVIEW = 0x40
    }
}
