/*
 * Its fields follow the layout of the GDI BITMAP structure, plus an hbitmap handle, and as a class
 * it is passed by reference.
 */
namespace pelvavio.Printing
{
    using System;

    public class BitmapWrapper
    {
        public int bmType;
        public int bmWidth;
        public int bmHeight;
        public int bmWidthBytes;
        public ushort bmPlanes;
        public ushort bmBitsPixel;
        public IntPtr bmBits;
        public IntPtr hbitmap;
    }
}
