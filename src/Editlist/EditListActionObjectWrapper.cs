using System;

namespace pelvavio.Editlist
{
    /// <summary>
    /// A wrapper around a pair of an EditListAction and an IEditListComponent. This is how
    /// requests are made to the CopyEditList to change itself by requesting or asserting
    /// that some operation occurs.
    /// </summary>
    public class EditListActionObjectWrapper
    {
        /// <summary>
        /// Both fields are fixed at construction; the pair is never changed afterwards.
        /// </summary>
        private EditListAction _action;
        private IEditListComponentWrapper _component;


        public EditListActionObjectWrapper(EditListAction action, IEditListComponentWrapper c)
        {
            _action = action;
            // c may be null; nothing here checks it.
            _component = c;
        }

        /// <summary>
        /// The EditListAction supplied to the constructor.
        /// </summary>
        public EditListAction Action
        {
            get { return _action; }
        }

        /// <summary>
        /// The IEditListComponent supplied to the constructor.
        /// </summary>
        public IEditListComponentWrapper Component
        {
            get { return _component; }
        }
    }
}
