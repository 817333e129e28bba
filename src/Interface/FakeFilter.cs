/*
 * Filter subclass that works from either a SavePicture object or a native handle passed to the
 * base Filter. It turns parameter writes and reads into SettingParameter and GettingParameter
 * events instead of applying them itself. The constructor decides the path: the SavePicture
 * constructor leaves _handle at zero, and the handle constructor leaves _savePicture null.
 * ToIntPtr and isParameterEnabled use the SavePicture when present and fall back to the handle or
 * the base class otherwise.
 */
namespace pelvavio.Interface
{
    public class FakeFilter : Filter
    {
        private nint _handle;
        private SavePicture _savePicture;
        public delegate void ParameterHandler(Filter sender, string parametername, pelvavio.Interface.Types.IPMParameter parameter);
        private ParameterHandler _settingParameter;
        /// <summary>
        /// Custom add and remove keep the handlers in _settingParameter, which SetIpmParameter
        /// invokes directly.
        /// </summary>
        public event ParameterHandler SettingParameter
        {
            add
            {
                _settingParameter = (ParameterHandler)System.Delegate.Combine(_settingParameter, value);
            }
            remove
            {
                _settingParameter = (ParameterHandler)System.Delegate.Remove(_settingParameter, value);
            }
        }

        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_SettingParameter(Filter sender, string parametername, pelvavio.Interface.Types.IPMParameter parameter)
        {
            {
                // Copies the delegate to a local first, so removing the last handler between the
                // null check and the call cannot make the call null.
                var _evt = _settingParameter;
                if (_evt == null)
                    return;
                _evt.Invoke(sender, parametername, parameter);
                return;
            }
        }

        private ParameterHandler _gettingParameter;
        public event ParameterHandler GettingParameter
        {
            add
            {
                _gettingParameter = (ParameterHandler)System.Delegate.Combine(_gettingParameter, value);
            }
            remove
            {
                _gettingParameter = (ParameterHandler)System.Delegate.Remove(_gettingParameter, value);
            }
        }

        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_GettingParameter(Filter sender, string parametername, pelvavio.Interface.Types.IPMParameter parameter)
        {
            {
                // Same local copy as raise_SettingParameter, for the same reason.
                var _evt = _gettingParameter;
                if (_evt == null)
                    return;
                _evt.Invoke(sender, parametername, parameter);
                return;
            }
        }

        /// <summary>
        /// Implicitly calls the base parameterless constructor, so no native handle reaches Filter.
        /// </summary>
        public FakeFilter(SavePicture savePicture)
        {
            {
                _savePicture = savePicture;
            }
        }

        public FakeFilter(nint handle) : base(handle)
        {
            {
                _handle = handle;
            }
        }

        /// <summary>
        /// Returns the SavePicture's pointer when there is one, otherwise the handle given to the
        /// handle constructor.
        /// </summary>
        public nint ToIntPtr()
        {
            SavePicture savePicture = _savePicture;
            if (savePicture != null)
                return savePicture.ToIntPtr();
            return _handle;
        }


        /// <summary>
        /// Always returns true, whether or not a handler is attached, and never passes the value to
        /// the base filter.
        /// </summary>
        public override bool SetIpmParameter(string parameterHandle, pelvavio.Interface.Types.IPMParameter parameter)
        {
            ParameterHandler _evt = _settingParameter;
            if (_evt != null)
            {
                _evt(this, parameterHandle, parameter);
            }
            return true;
        }

        /// <summary>
        /// Only raises GettingParameter, whose handlers may fill the parameter, and returns it.
        /// </summary>
        public override pelvavio.Interface.Types.IPMParameter GetIpmParameter(string parameterHandle, pelvavio.Interface.Types.IPMParameter parameter)
        {
            raise_GettingParameter(this, parameterHandle, parameter);
            return parameter;
        }

        /// <summary>
        /// With a SavePicture, error is always 0 and the SavePicture decides; otherwise the base
        /// filter decides and sets error.
        /// </summary>
        public override bool isParameterEnabled(string ctrlId, out int error)
        {
            SavePicture savePicture = _savePicture;
            if (savePicture != null)
            {
                error = 0;
                return savePicture.isParameterEnabled(ctrlId);
            }
            return base.isParameterEnabled(ctrlId, out error);
        }
    }
}
