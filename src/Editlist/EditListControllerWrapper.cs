/*
 * Managed wrapper around a native EditListController pointer. Nearly every instance method passes
 * _controller to a matching Module1 function and returns the result unchanged; some also pass a
 * component's native pointer. Getters that return native model objects build a new wrapper on each
 * call, or return null when the native side has none. Static delegates let the host supply
 * routines that measure text for controls. The static KeepStepsActive setter goes straight to one
 * native setting, and Dispose(true) hands cleanup to ReleaseController.
 */
namespace pelvavio.Editlist
{
    public partial class EditListControllerWrapper : System.IDisposable
    {
        /// <summary>
        /// Native controller passed to every forwarding call, first for most calls and second for
        /// the button queries below; nothing here checks it for null.
        /// </summary>
        private unsafe GUI_Common.EditListController* _controller;

        private pelvavio.Interface.FilterChain _fc;

        /// <summary>
        /// The size-measuring callbacks are static, so one assignment serves every wrapper; each
        /// stays null until the host sets it.
        /// </summary>
        public delegate System.Drawing.Size ButtonSizeCallback(string text);
        public static ButtonSizeCallback buttonSizeCallback;
        public delegate System.Drawing.Size CheckBoxSizeCallback(string text);
        public static CheckBoxSizeCallback checkBoxSizeCallback;
        public delegate System.Drawing.Size ComboBoxSizeCallback(string text);
        public static ComboBoxSizeCallback comboBoxSizeCallback;
        /// <summary>
        /// Unlike the other callbacks, the label callback also takes a font type along with the
        /// text.
        /// </summary>
        public delegate System.Drawing.Size LabelSizeCallback(string text, pelvavio.Base.FontTypes ft);
        public static LabelSizeCallback labelSizeCallback;
        public delegate System.Drawing.Size RadioButtonSizeCallback(string text);
        public static RadioButtonSizeCallback radioButtonSizeCallback;

        /// <summary>
        /// Maps the Alt, Shift and Control bits of a WinForms key value to the matching combination
        /// of MODIFIER flags and ignores all other key bits. For example, Control|Shift|A gives
        /// CTRL|SHIFT, and a key with no modifier bits gives NONE.
        /// </summary>
        private static GUI_Common.MODIFIER convertKeysToMODIFIER(System.Windows.Forms.Keys key)
        {
            GUI_Common.MODIFIER _m;
            bool alt;
            bool shift;
            bool ctrl;
            alt = (key & System.Windows.Forms.Keys.Alt) == System.Windows.Forms.Keys.Alt;
            shift = (key & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift;
            ctrl = (key & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control;
            _m = GUI_Common.MODIFIER.NONE;
            if (alt)
                _m = GUI_Common.MODIFIER.ALT;
            // Shift keeps an Alt already found, so Alt+Shift yields ALT|SHIFT rather than SHIFT
            // alone.
            if (shift)
                _m = alt ? (GUI_Common.MODIFIER.ALT | GUI_Common.MODIFIER.SHIFT) : GUI_Common.MODIFIER.SHIFT;
            // Control is checked last and rebuilds the whole value from all three flags, which
            // covers the four combinations that include CTRL.
            if (ctrl)
            {
                if (alt)
                {
                    if (!shift)
                        _m = GUI_Common.MODIFIER.CTRL | GUI_Common.MODIFIER.ALT;
                    else
                        _m = GUI_Common.MODIFIER.CTRL | GUI_Common.MODIFIER.ALT | GUI_Common.MODIFIER.SHIFT;
                }
                else
                {
                    if (!shift)
                        _m = GUI_Common.MODIFIER.CTRL;
                    else
                        _m = GUI_Common.MODIFIER.CTRL | GUI_Common.MODIFIER.SHIFT;
                }
            }
            return _m;
        }

        public unsafe void reset()
        {
            Module1.EditListController_reset(_controller, false);
        }

        public unsafe void dump()
        {
            Module1.EditListController_dump(_controller);
        }

        public pelvavio.Interface.FilterChain FilterChain
        {
            get
            {
                return _fc;
            }
        }

        public unsafe EditListModelWrapper Tree
        {
            get
            {
                GUI_Common.EditListModel* model;
                // Each read builds a new wrapper, so two reads give distinct objects over the same
                // native model and cannot be compared by reference.
                model = Module1.EditListController_getTree(_controller);
                if (model == null)
                    return null;
                return new EditListModelWrapper(model);
            }
        }

        public unsafe EditListModelFSWrapper ActiveFilterStep
        {
            get
            {
                GUI_Common.EditListModelFS* ef;
                ef = Module1.EditListController_getActiveFilterStep(_controller);
                if (ef == null)
                    return null;
                return new EditListModelFSWrapper(ef);
            }
        }

        public unsafe EditListModelFilterWrapper ActiveFilter
        {
            get
            {
                GUI_Common.EditListModelFilter* ef;
                ef = Module1.EditListController_getActiveFilter(_controller);
                if (ef == null)
                    return null;
                return new EditListModelFilterWrapper(ef);
            }
        }

        /// <summary>
        /// Needs the engine's native handle to resolve the chain, and returns null when the
        /// controller reports no selected chain.
        /// </summary>
        public unsafe pelvavio.Interface.FilterChain getSelectedFilterChain(pelvavio.Interface.Engine e)
        {
            PELVAVIO_CPP_IF.IfFilterChain* fc;
            fc = Module1.EditListController_getSelectedFilterChain(_controller, e.Handle());
            if (fc == null)
                return null;
            // Builds the managed chain from the int stored four bytes into the native chain
            // object, not from the pointer itself.
            return new pelvavio.Interface.FilterChain(*((int*)((byte*)fc + 4)));
        }

        public unsafe void imageWasLoaded()
        {
            Module1.EditListController_imageWasLoaded(_controller);
        }

        public unsafe bool canDeselectAllSelections()
        {
            return Module1.EditListController_canDeselectAllSelections(_controller);
        }

        public unsafe bool isInkingForActiveStepOn()
        {
            return Module1.EditListController_isInkingForActiveStepOn(_controller);
        }

        public unsafe bool canAddBlackPointToCurrentStep()
        {
            return Module1.EditListController_canAddBlackPointToCurrentStep(_controller);
        }

        public unsafe bool canAddWhitePointToCurrentStep()
        {
            return Module1.EditListController_canAddWhitePointToCurrentStep(_controller);
        }

        public unsafe bool canResetUPoint()
        {
            return Module1.EditListController_canResetUPoint(_controller);
        }

        public unsafe bool canDelete()
        {
            return Module1.EditListController_canDelete(_controller);
        }

        /// <summary>
        /// comp is dereferenced for its native Component pointer, so it must not be null.
        /// </summary>
        public unsafe bool canEdit(IEditListComponentWrapper comp)
        {
            return Module1.EditListController_canEdit(_controller, comp.Component);
        }

        public unsafe bool isUPointActive()
        {
            return Module1.EditListController_isUPointActive(_controller);
        }

        public unsafe bool canDuplicateUPoints()
        {
            return Module1.EditListController_canDuplicateUPoints(_controller);
        }

        public unsafe bool canShowUPointInking()
        {
            return Module1.EditListController_canShowUPointInking(_controller);
        }

        public unsafe bool canShowUPoints()
        {
            return Module1.EditListController_canShowUPoints(_controller);
        }

        public unsafe bool isSCPSelected()
        {
            return Module1.EditListController_isSCPSelected(_controller);
        }

        /// <summary>
        /// Write-only and static: the value goes to one native setting rather than to this
        /// controller.
        /// </summary>
        public static bool KeepStepsActive
        {
            set
            {
                Module1.EditListController_setKeepStepsActive(value);
            }
        }

        /// <summary>
        /// These three button queries pass the component before the controller, the reverse of
        /// canEdit's order.
        /// </summary>
        public unsafe bool hasRevertButton(IEditListComponentWrapper component)
        {
            return Module1.EditListController_hasRevertButton(component.Component, _controller);
        }

        public unsafe bool isRevertEnabled(IEditListComponentWrapper component)
        {
            return Module1.EditListController_isRevertEnabled(component.Component, _controller);
        }

        public unsafe bool hasDeleteButton(IEditListComponentWrapper component)
        {
            return Module1.EditListController_hasDeleteButton(component.Component, _controller);
        }

        /// <summary>
        /// Only the disposing path releases anything; a call with false does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseController();
            }
        }

        /// <summary>
        /// Standard dispose pattern: releases through Dispose(true), then tells the garbage
        /// collector not to finalize this object.
        /// </summary>
        public void Dispose()
        {
            {
                this.Dispose(true);
                System.GC.SuppressFinalize(this);
            }
        }

    }
}
