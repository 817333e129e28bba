namespace std
{
    /// <summary>
    /// Native vector of 28-byte strings: 32-bit first, last and end pointers.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
    public struct al
    {
    }
}
