/*
 * Node kinds in the edit-list tree, from the root to individual control points.
 */
namespace pelvavio.Editlist
{
    public enum EditListComponentType
    {
        EL_ROOT,
        EL_DEVELOP,
        EL_ADJUST,
        EL_FILTERSTEP,
        EL_FILTER,
        EL_STEP_SELECTION,
        EL_UPLIST,
        EL_UPOINT
    }
}
