/*
 * Chooses whether a resize is driven by output size or by file size.
 */
namespace pelvavio.Base
{
    public enum ResizeChangeMode
    {
        CHANGE_OUTPUTSIZE,
        CHANGE_FILESIZE
    }
}
