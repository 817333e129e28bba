/*
 * Wraps a native filter-step model as an edit-list component by casting its pointer to
 * IEditListComponent for the base wrapper.
 */
namespace pelvavio.Editlist
{
    public class EditListModelFSWrapper : IEditListComponentWrapper
    {
        public unsafe EditListModelFSWrapper(GUI_Common.EditListModelFS* editListModelFS)
            : base((GUI_Common.IEditListComponent*)editListModelFS)
        {
        }

    }

}
