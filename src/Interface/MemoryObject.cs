namespace pelvavio.Interface
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A block of managed memory. A lock pins it and gives its address, which stays valid until
    /// unlock.
    /// </summary>
    public class MemoryObject
    {
        private byte[] _memory;
        private GCHandle _pinned;

        private MemoryObject(byte[] memory)
        {
            _memory = memory;
        }

        /// <summary>
        /// Returns null when the memory cannot be had, unless throwOnFailure is set.
        /// </summary>
        public static MemoryObject allocate(int size, bool throwOnFailure)
        {
            try
            {
                return new MemoryObject(new byte[size]);
            }
            catch (OutOfMemoryException)
            {
                if (throwOnFailure)
                    throw;
                return null;
            }
        }

        public void readLock(out IntPtr ptr)
        {
            writeLock(out ptr);
        }

        public void writeLock(out IntPtr ptr)
        {
            if (!_pinned.IsAllocated)
                _pinned = GCHandle.Alloc(_memory, GCHandleType.Pinned);
            ptr = _pinned.AddrOfPinnedObject();
        }

        public void unlock()
        {
            if (_pinned.IsAllocated)
                _pinned.Free();
        }

        /// <summary>
        /// Unlocks and releases the memory.
        /// </summary>
        public void earse()
        {
            unlock();
            _memory = null;
        }
    }
}
