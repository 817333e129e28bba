namespace pelvavio.Interface
{
    /// <summary>
    /// Holds the handle of a native IPTC metadata block.
    /// </summary>
    public class IPTC
    {
        private unsafe global::__IPTCHandle__* handle;

        public unsafe IPTC(System.IntPtr newHandle)
        {
            handle = ((global::__IPTCHandle__*)(newHandle.ToPointer()));
        }

        public unsafe global::__IPTCHandle__* Handle()
        {
            return handle;
        }
    }
}
