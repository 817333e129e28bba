/*
 * Workspace kinds; USER_DEFINED is zero, so it is the default.
 */
namespace pelvavio.Base.Workspaces
{
    public enum WorkspaceType
    {
        USER_DEFINED,
        BROWSER,
        METADATA,
        MULTI_PURPOSE,
        EDIT,
        DESKTOP
    }
}
