/*
 * Wraps a native edit-list model as an edit-list component. The pointer is cast to
 * IEditListComponent and kept by the base class, and disposal runs this class's release step
 * before the base one.
 */
namespace pelvavio.Editlist
{
    public class EditListModelWrapper : IEditListComponentWrapper
    {
        public unsafe EditListModelWrapper(GUI_Common.EditListModel* component)
            : base((GUI_Common.IEditListComponent*)component)
        {

        }

        private void ReleaseModel()
        {
        }

        /// <summary>
        /// base.Dispose(true) sits in finally, so base cleanup runs even if ReleaseModel throws;
        /// without disposing, only base.Dispose(false) runs.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            {
                if (disposing)
                {
                    try
                    {
                        ReleaseModel();
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                else
                {
                    base.Dispose(false);
                }
            }
        }

    }

}
