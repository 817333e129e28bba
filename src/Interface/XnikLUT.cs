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
    }
}
