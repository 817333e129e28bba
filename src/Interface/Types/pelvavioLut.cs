namespace pelvavio.Interface.Types
{
    /// <summary>
    /// Lookup table: elementNumber entries of elementSize bytes each.
    /// </summary>
    public struct pelvavioLut
    {
        public int elementNumber;
        public int elementSize;
        public byte[] elements;
    }
}
