using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Diagnostics;
using pelvavio.Interface;


namespace pelvavio.Interface
{
    /// <summary> 
    /// Every object of the interface should be inherited from the InterfaceBase class.
    /// It enables the disposal of an object.
    /// </summary>
    public class InterfaceBase : IDisposable
    {
        /// <summary>
        /// Only compiled into DEBUG builds, and nothing here calls it; the field initializer
        /// creates the dictionary anyway.
        /// </summary>
        [Conditional("DEBUG")]
        static void Init()
        {
            _instanceCounter = new Dictionary<Type,int>();
        }

        static Dictionary<Type,int> _instanceCounter = new Dictionary<Type,int>();

        public InterfaceBase ()
        {
        }

        private void aux() {
        }

        /// <summary>
        /// Returns 0 for types never counted; the counters are never incremented because the
        /// increase and decrease methods are empty.
        /// </summary>
        public static int getClassReferenceCounter(Type t)
        {
            if (_instanceCounter == null)
                return 0;
            if (!_instanceCounter.ContainsKey(t))
                return 0;
            return _instanceCounter[t];
        }

        [Conditional("DEBUG")]
        protected void IncreaseReferenceCounter(Type t)
        {
        }

        [Conditional("DEBUG")]
        protected void DecreaseReferenceCounter(Type t)
        {
        }

        /// <summary>
        /// Does nothing here; subclasses override it to release their native handles.
        /// </summary>
        protected virtual void Dispose ([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        }

        /***
        This method starts the disposal of an interface object.
        It defines the disposal as a single step process.
        ***/
        public void Dispose ()
        {
            // Runs the subclass's cleanup through the virtual overload before finalization is
            // switched off.
            Dispose(true);

            // the finalizer is not needed any more once the object is disposed
            GC.SuppressFinalize(this);
        }
    }
}
