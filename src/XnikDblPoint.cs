/*
 * A point of two doubles, x then y, in sequential layout.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public class XnikDblPoint {
    public double x, y;
}
