/*
 * Says whether a metadata set merge comes from loading or from pasting.
 */
namespace pelvavio.Base
{
    public enum MetaDataSetMergeOperation
    {
        LOAD_MD_SET,
        PASTE_MD_SET
    }
}
