namespace pelvavio
{
    /// <summary>
    /// Reads native narrow strings into managed ones.
    /// </summary>
    public class StringConverter
    {
        /// <summary>
        /// The address is a 32-bit native pointer; zero gives null.
        /// </summary>
        public static unsafe string UnMarshalCharPointer(int address)
        {
            return UnMarshalCharPointer((sbyte*)address);
        }

        public static unsafe string UnMarshalCharPointer(sbyte* text)
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi((System.IntPtr)text);
        }
    }
}
