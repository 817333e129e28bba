namespace pelvavio.Interface
{
    /// <summary>
    /// Lookup table as the engine holds it: elementNumber entries of elementSize bytes at the
    /// 32-bit native address elements.
    /// </summary>
    public class XnikLUT
    {
        public int elementNumber;
        public int elementSize;
        public int elements;

        public XnikLUT()
        {
        }

        /// <summary>
        /// Copies the entries to the native heap; Filter.setLUT releases them after the call.
        /// </summary>
        public unsafe XnikLUT(pelvavio.Interface.Types.pelvavioLut lut)
        {
            elementNumber = lut.elementNumber;
            elementSize = lut.elementSize;
            int bytes = elementNumber * elementSize;
            byte* temp = (byte*)Module1.@new((uint)bytes);
            System.Runtime.InteropServices.Marshal.Copy(lut.elements, 0, (System.IntPtr)temp, bytes);
            elements = (int)temp;
        }

        /// <summary>
        /// A managed copy of the entries; an empty LUT gives none.
        /// </summary>
        public pelvavio.Interface.Types.pelvavioLut pelvavioLut
        {
            get
            {
                pelvavio.Interface.Types.pelvavioLut lut = new pelvavio.Interface.Types.pelvavioLut();
                lut.elementNumber = elementNumber;
                lut.elementSize = elementSize;
                lut.elements = new byte[elementNumber * elementSize];
                if (lut.elements.Length > 0)
                    System.Runtime.InteropServices.Marshal.Copy((System.IntPtr)elements, lut.elements, 0, lut.elements.Length);
                return lut;
            }
        }
    }
}
