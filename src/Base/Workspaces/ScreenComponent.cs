/*
 * Names the screen panels a workspace can hold as consecutive values, starting at
 * SC_ORGANIZE_TOOLS = 0.
 */
namespace pelvavio.Base.Workspaces
{
    public enum ScreenComponent
    {
        SC_ORGANIZE_TOOLS,
        SC_VIEW_OPTIONS,
        SC_EDIT_TOOLS,
        SC_TOOL_OPTIONS,
        SC_DIRECTORY,
        SC_METADATA,
        SC_BROWSER,
        SC_TAGGING_TOOLS,
        SC_PHOTO_INFO,
        SC_EDIT_LIST,
        SC_BIRDS_EYE
    }
}
