/*
 * Bit flags that pick which info sections to gather; some members are ready-made combinations of
 * other bits.
 */
namespace pelvavio.Interface
{
    public enum InfoSection
    {
        FILE_SUPPORT = 1,
        METADATA = 2,
        COUNT_VERSION = 4,
        EXTRAS = 8,
        CAMERA_SETTINGS = 0x10,
        IMAGE_INFO = 0x20,
        /// <summary>
        /// 0x2e is METADATA | COUNT_VERSION | EXTRAS | IMAGE_INFO, which is 2 + 4 + 8 + 0x20.
        /// </summary>
        PICTURE_INFO = 0x2e,
        FINAL_IMAGE_INFO = 0x40,
        FORCE = 0x8000,
        /// <summary>
        /// 0x800e is FORCE | METADATA | COUNT_VERSION | EXTRAS.
        /// </summary>
        FORCE_PICTURE_INFO = 0x800e
    }
}
