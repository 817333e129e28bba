/*
 * Wraps a native selection model as an edit-list component by casting its pointer to
 * IEditListComponent for the base wrapper.
 */
namespace pelvavio.Editlist
{
    public class EditListModelSelectionWrapper : IEditListComponentWrapper
    {
        public unsafe EditListModelSelectionWrapper(GUI_Common.EditListModelSelection* selection)
            : base((GUI_Common.IEditListComponent*)selection)
        {
        }

    }


}
