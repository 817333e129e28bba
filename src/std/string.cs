namespace std
{
    /// <summary>
    /// Native narrow string of 28 bytes: the characters inline (capacity under 16) or a pointer to
    /// them, then the length at 16 and the capacity at 20.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28)]
    public struct @string
    {
    }
}
