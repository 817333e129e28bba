/*
 * Color modes of an image, numbered from 1, with UNDEFINED = -1.
 */
namespace pelvavio.Interface
{
    public enum ColorMode
    {
        UNDEFINED = -1,
        RGB = 1,
        GRAY = 2,
        RAW = 3,
        CMYK = 4,
        SYCC = 5
    }
}
