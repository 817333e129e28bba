// Stand-in for the native heap of the engine (operator new and delete, and the release of native
// string buffers). The library keeps native pointers in 32-bit ints, so all memory is handed out
// from one region that is mapped below 2 GB.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    const long HeapSize = 64L << 20;
    const long TwoGigabytes = 0x80000000L;

    [DllImport("libc", EntryPoint = "mmap", SetLastError = true)]
    static extern IntPtr mmap(IntPtr address, UIntPtr length, int protection, int flags, int fd, IntPtr offset);

    [DllImport("libc", EntryPoint = "munmap")]
    static extern int munmap(IntPtr address, UIntPtr length);

    static readonly long heapStart = MapLowRegion();
    static long heapTop = heapStart;
    // Size of every block handed out so far, and the blocks that were given back.
    static readonly Dictionary<long, uint> blockSizes = new Dictionary<long, uint>();
    static readonly HashSet<long> freeBlocks = new HashSet<long>();

    static long MapLowRegion()
    {
        // PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS; the address is only a hint.
        for (long hint = 0x10000000L; hint + HeapSize <= TwoGigabytes; hint += 0x10000000L)
        {
            long region = (long)mmap((IntPtr)hint, (UIntPtr)(ulong)HeapSize, 3, 0x22, -1, IntPtr.Zero);
            if (region != -1 && region > 0 && region + HeapSize <= TwoGigabytes)
                return region;
            if (region != -1)
                munmap((IntPtr)region, (UIntPtr)(ulong)HeapSize);
        }
        throw new OutOfMemoryException("The native stand-in heap could not be mapped below 2 GB.");
    }

    internal static void* @new(uint size)
    {
        lock (blockSizes)
        {
            foreach (long block in freeBlocks)
            {
                if (blockSizes[block] >= size)
                {
                    freeBlocks.Remove(block);
                    return (void*)block;
                }
            }
            long aligned = (size + 7L) & ~7L;
            if (heapTop + aligned > heapStart + HeapSize)
                throw new OutOfMemoryException("The native stand-in heap is full.");
            long address = heapTop;
            heapTop += Math.Max(aligned, 8L);
            blockSizes[address] = size;
            return (void*)address;
        }
    }

    internal static void delete(void* block)
    {
        if (block == null)
            return;
        lock (blockSizes)
        {
            freeBlocks.Add((long)block);
        }
    }

    /// <summary>
    /// Releases a native string buffer.
    /// </summary>
    internal static void deleteArray(sbyte* text)
    {
        delete(text);
    }
}
