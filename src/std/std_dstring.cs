/*
 * Static helpers on the 16-byte native struct dp, called through pointers: awm passes two
 * instances to Module1.xx, and awn empties one instance.
 */
namespace std
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB]
    public struct dp
    {
        [System.Runtime.CompilerServices.SpecialName()]
        public static unsafe void awm(std.dp* old_right, std.dp* other)
        {
            Module1.xx(old_right, other);
        }

        /// <summary>
        /// When the first int field is nonzero, calls Module1.aeu on the instance and deletes the
        /// pointer held there. The first three int fields are zeroed in every case, so a second
        /// call finds zero and deletes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public static unsafe void awn(std.dp* old_right)
        {
            int* fields = (int*)old_right;
            if (fields[0] != 0)
            {
                Module1.aeu((std._Container_base0*)old_right);
                Module1.delete(fields[0]);
            }
            fields[0] = 0;
            fields[1] = 0;
            fields[2] = 0;
        }

    }

    [System.Runtime.CompilerServices.NativeCppClass()]
    [Microsoft.VisualC.DebugInfoInPDB()]
    [Microsoft.VisualC.MiscellaneousBits(64)]
    internal struct ea
    {
        [System.Runtime.CompilerServices.SpecialName()]
        public static unsafe void awo(std.ea* _Left, std.ea* _Right)
        {
        }

    }
}
