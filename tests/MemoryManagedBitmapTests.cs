/*
 * Tests MemoryManagedBitmap, which keeps pixel data in managed memory by default or in unmanaged
 * memory when noManagedMemory is set, and exposes it through Lock and Unlock. Helpers fill a
 * bitmap with a counting byte pattern and copy its bytes back out, so scaling and locking can be
 * checked byte by byte. Disposal must free the memory and block every later use.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using pelvavio.Base;
using Xunit;

// Bitmaps in managed and unmanaged memory (job 15).
public class MemoryManagedBitmapTests
{
    static byte[] Pixels(MemoryManagedBitmap bitmap)
    {
        // The buffer spans whole rows of Stride bytes, which can exceed width times pixel size.
        byte[] bytes = new byte[bitmap.Stride * bitmap.Height];
        Marshal.Copy(bitmap.Lock(true), bytes, 0, bytes.Length);
        bitmap.Unlock();
        return bytes;
    }

    static MemoryManagedBitmap Filled(int width, int height, PixelFormat format, bool noManagedMemory = false)
    {
        var bitmap = new MemoryManagedBitmap(width, height, format, noManagedMemory);
        // Each byte holds its index modulo 256, so a byte's origin is recognisable after scaling.
        byte[] bytes = new byte[bitmap.Stride * height];
        for (int i = 0; i < bytes.Length; i++)
            bytes[i] = (byte)i;
        Marshal.Copy(bytes, 0, bitmap.Lock(false), bytes.Length);
        bitmap.Unlock();
        return bitmap;
    }

    [Fact]
    public void PixelsWrittenThroughLockAreInTheBitmap()
    {
        using (var bitmap = new MemoryManagedBitmap(2, 2, PixelFormat.Format32bppArgb))
        {
            IntPtr memory = bitmap.Lock(false);
            // Bytes are in BGRA order, so the first pixel is opaque blue and the second is opaque
            // red.
            Marshal.Copy(new byte[] { 255, 0, 0, 255, 0, 0, 255, 255 }, 0, memory, 8);
            bitmap.Unlock();
            Bitmap copy = bitmap.DuplicateUnMemoryManaged();
            Assert.Equal(Color.FromArgb(255, 0, 0, 255), copy.GetPixel(0, 0));
            Assert.Equal(Color.FromArgb(255, 255, 0, 0), copy.GetPixel(1, 0));
            // The second row was never written and reads as zero, which is transparent black.
            Assert.Equal(Color.FromArgb(0, 0, 0, 0), copy.GetPixel(0, 1));
            Assert.Equal(Color.FromArgb(255, 0, 0, 255), bitmap.Bitmap.GetPixel(0, 0));
            bitmap.Unlock();
        }
    }

    [Theory]
    [InlineData(PixelFormat.Format48bppRgb, 20, 2 * 20)]
    [InlineData(PixelFormat.Format64bppArgb, 24, 2 * 24)]
    [InlineData(PixelFormat.Format32bppArgb, 12, 2 * 12)]
    [InlineData(PixelFormat.Format24bppRgb, 12, 2 * 12)]
    [InlineData(PixelFormat.Format16bppRgb565, 12, 2 * 12)]
    public void StrideAndMemoryFollowThePixelFormat(PixelFormat format, int stride, int memory)
    {
        using (var bitmap = new MemoryManagedBitmap(3, 2, format))
        {
            // Each expected stride is at least width times bytes per pixel and a multiple of four;
            // for example, 18 bytes of Format48bppRgb become 20. MemoryUsed is stride times the
            // two rows.
            Assert.Equal(stride, bitmap.Stride);
            Assert.Equal(memory, bitmap.MemoryUsed);
        }
    }

    [Fact]
    public void ManagedMemoryStaysLockedAndUnmanagedMemoryNeedsNoLock()
    {
        using (var managed = new MemoryManagedBitmap(4, 4, PixelFormat.Format32bppArgb))
        {
            // Managed memory stays locked, so both lock modes return the same address.
            Assert.Equal(managed.Lock(false), managed.Lock(true));
            managed.Unlock();
        }
        using (var unmanaged = Filled(4, 4, PixelFormat.Format32bppArgb, true))
        {
            IntPtr memory = unmanaged.Lock(true);
            unmanaged.Unlock();
            // Unmanaged memory keeps its address across Unlock, and reading it still shows
            // Filled's pattern, with byte 5 holding 5.
            Assert.Equal(memory, unmanaged.Lock(false));
            Assert.Equal(5, Marshal.ReadByte(memory, 5));
        }
    }

    [Theory]
    [InlineData(PixelFormat.Format24bppRgb, 3)]
    [InlineData(PixelFormat.Format32bppArgb, 4)]
    public void ScaleSamplesEveryNthPixelAndKeepsTheAspectRatio(PixelFormat format, int bytesPerPixel)
    {
        using (var source = Filled(4, 4, format))
        using (var scaled = source.Scale(new Size(2, 3)))
        {
            // A 2×3 target on a 4×4 source keeps the square aspect ratio, so the result is 2×2 and
            // samples every second pixel.
            Assert.Equal(new[] { 2, 2 }, new[] { scaled.Width, scaled.Height });
            byte[] from = Pixels(source), to = Pixels(scaled);
            // Destination pixel (x, y) is source pixel (2x, 2y).
            for (int y = 0; y < 2; y++)
                for (int x = 0; x < 2; x++)
                    for (int k = 0; k < bytesPerPixel; k++)
                        Assert.Equal(from[2 * y * source.Stride + 2 * x * bytesPerPixel + k], to[y * scaled.Stride + x * bytesPerPixel + k]);
            // A target larger than the source gives null rather than an enlarged bitmap.
            Assert.Null(source.Scale(new Size(8, 8)));
        }
    }

    [Fact]
    public void AnyUseAfterDisposeThrows()
    {
        // Both memory kinds must report zero MemoryUsed after Dispose and throw
        // InvalidOperationException on every later use, including the Bitmap property.
        foreach (bool noManagedMemory in new[] { false, true })
        {
            var bitmap = new MemoryManagedBitmap(2, 2, PixelFormat.Format24bppRgb, noManagedMemory);
            bitmap.Dispose();
            Assert.True(bitmap.IsDisposed);
            Assert.Equal(0, bitmap.MemoryUsed);
            Assert.Throws<InvalidOperationException>(() => bitmap.Lock(true));
            Assert.Throws<InvalidOperationException>(() => bitmap.Unlock());
            Assert.Throws<InvalidOperationException>(() => bitmap.Bitmap);
            Assert.Throws<InvalidOperationException>(() => bitmap.DuplicateUnMemoryManaged());
            Assert.Throws<InvalidOperationException>(() => bitmap.Scale(new Size(1, 1)));
        }
    }
}
