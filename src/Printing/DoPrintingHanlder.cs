/*
 * A print callback whose bool is marshalled as one byte.
 */
namespace pelvavio.Printing
{
    using System.Runtime.InteropServices;

    [return: MarshalAs(UnmanagedType.U1)]
    public delegate bool DoPrintingHanlder(object sender, DoPrintingArgs args);
}
