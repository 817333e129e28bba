/*
 * Wraps a native filter model as an edit-list component. The pointer is cast to IEditListComponent
 * and kept by the base class, and disposal runs this class's release step before the base one.
 */
namespace pelvavio.Editlist
{
    public class EditListModelFilterWrapper : IEditListComponentWrapper
    {
        public unsafe EditListModelFilterWrapper(GUI_Common.EditListModelFilter* editListModelFilter)
            : base((GUI_Common.IEditListComponent*)editListModelFilter)
        {

        }

        private void ReleaseFilter()
        {
        }

        /// <summary>
        /// base.Dispose(true) sits in finally, so the base cleanup runs even if ReleaseFilter
        /// throws; the non-disposing path skips ReleaseFilter and calls base.Dispose(false)
        /// directly.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            {
                if (disposing)
                {
                    try
                    {
                        ReleaseFilter();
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
