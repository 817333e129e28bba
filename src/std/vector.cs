namespace std
{
    /// <summary>
    /// Native vector: 32-bit first, last and end pointers.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
    public struct vector<T>
    {
    }
}
