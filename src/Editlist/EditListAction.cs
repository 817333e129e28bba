/*
 * Tells the edit list what to refresh, from a full rebuild down to a repaint or a marker-menu
 * update.
 */
namespace pelvavio.Editlist
{
    public enum EditListAction
    {
        REBUILD,
        RELOAD,
        REPAINT,
        NEW_ACTIVE_STEP,
        RELOAD_PHOTO,
        REPAINT_TOOLS,
        UPDATE_MARKER_MENU
    }
}
