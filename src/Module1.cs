/*
 * Low-level helpers that work on native string, vector and tree records through raw byte offsets,
 * plus a few callbacks into managed code. A narrow-character string is a 28-byte record: the word
 * at offset 0 is either the start of a 16-byte inline buffer or a heap pointer, the length is at
 * offset 16 and the capacity at 20. A capacity of 16 or more means the heap pointer is in use, and
 * the 16-bit-character variant switches at 8. Vector-like records keep three pointers at offsets
 * 0, 4 and 8 and an allocator object at 12; their release routines free the buffer and zero all
 * three words, some after destroying each element. The rest release tree nodes, compare buffers
 * and iterators, move the pointers of a buffer object through aox, aoi and related calls, and
 * recompute printer margins for a page setup dialog.
 */
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// Destroys a string in place and leaves it valid and empty. The heap block is freed only when
    /// the capacity at offset 20 is 16 or more, because smaller capacities mean the text lives in
    /// the record itself. Resetting capacity to 15, length to 0 and the first byte to NUL lets the
    /// record be reused or destroyed again without a second free.
    /// </summary>
    internal static void ss(global::std.@string* a)
    {
        if (16U <= (uint)(*((int*)((global::System.IntPtr)a + 20 * 1))))
            delete(*((int*)a));
        *((int*)((global::System.IntPtr)a + 20 * 1)) = 15;
        *((int*)((global::System.IntPtr)a + 16 * 1)) = 0;
        *((sbyte*)a) = 0;
    }

    /// <summary>
    /// Constructs an empty string in raw memory. It writes capacity 15, length 0 and a NUL first
    /// byte without reading anything already there, so it must not be used on a string that owns a
    /// heap block, which would then be leaked.
    /// </summary>
    internal static global::std.@string* su(global::std.@string* a)
    {
        *((int*)((global::System.IntPtr)a + 20 * 1)) = 15;
        *((int*)((global::System.IntPtr)a + 16 * 1)) = 0;
        *((sbyte*)a) = 0;
        return a;
    }

    /// <summary>
    /// Releases a vector-like record. Elements in [offset 0, offset 4) are destroyed through tv
    /// with the allocator at offset 12, then the buffer is freed. All three pointers are zeroed
    /// even when the buffer was null, so a second call does nothing.
    /// </summary>
    internal static void sy(global::std.bc* a)
    {
        if (*((int*)a) != 0)
        {
            aeu((global::std._Container_base0*)a);
            global::std._Nonscalar_ptr_iterator_tag tag = default(global::std._Nonscalar_ptr_iterator_tag);
            tv(*((int*)a), *((int*)((global::System.IntPtr)a + 4 * 1)), (global::std.bi*)((global::System.IntPtr)a + 12 * 1), tag);
            delete(*((int*)a));
        }
        *((int*)a) = 0;
        *((int*)((global::System.IntPtr)a + 4 * 1)) = 0;
        *((int*)((global::System.IntPtr)a + 8 * 1)) = 0;
    }

    /// <summary>
    /// Releases a vector of strings by delegating to ti.
    /// </summary>
    internal static void sz(global::std.vector<global::std.@string>* a)
    {
        ti(a);
    }

    /// <summary>
    /// Appends a copy of *_Val at the end pointer and advances it by one 28-byte element. _Val may
    /// point into this same vector, and growing through th can move the buffer, so in that case the
    /// element's index is saved first and its address is rebuilt from the new start. For example,
    /// _Val at start+56 gives index 2, and after growth the source is new start + 56. Growth
    /// happens only when the end pointer equals the capacity pointer at offset 8.
    /// </summary>
    internal static void ta(global::std.vector<global::std.@string>* a, global::std.@string* _Val)
    {
        void* rawTarget;
        global::std.@string* target;
        uint last;
        int isInside;
        global::std.@string* allocated;

        // The end pointer is read before any growth, and the inside test below is against the old
        // buffer: _Val counts as inside when start <= _Val < end.
        last = (uint)(*((int*)((global::System.IntPtr)a + 4 * 1)));
        if ((!((nuint)((global::System.UIntPtr)_Val) >= (nuint)last)) && (!((uint)(*((int*)a)) > (nuint)((global::System.UIntPtr)_Val))))
        {
            isInside = 1;
        }
        else
        {
            isInside = 0;
        }
        if (((byte)isInside) != 0)
        {
            // Byte offset divided by the 28-byte element size; it must be taken before th runs,
            // since the address may be invalid afterwards.
            int index = ((int)_Val - *((int*)a)) / 28;
            if ((int)last == *((int*)((global::System.IntPtr)a + 8 * 1)))
                th(a, 1U);
            global::std.@string* source = (global::std.@string*)(index * 28 + *((int*)a));
            target = (global::std.@string*)*((int*)((global::System.IntPtr)a + 4 * 1));
            allocated = target;
            bool constructed = false;
            try
            {
                // The target slot is set to an empty string before ui copies into it, because ui
                // writes into an existing string. Positions 0 to uint.MaxValue take the whole
                // source.
                if (target != null)
                {
                    *((int*)((global::System.IntPtr)target + 20 * 1)) = 15;
                    *((int*)((global::System.IntPtr)target + 16 * 1)) = 0;
                    *((sbyte*)target) = 0;
                    ui(target, source, 0U, uint.MaxValue);
                }
                // The flag is set only when construction finishes, so the finally block calls the
                // paired delete only when ui throws.
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(allocated, target);
                }
            }
            *((int*)((global::System.IntPtr)a + 4 * 1)) = (int)*((int*)((global::System.IntPtr)a + 4 * 1)) + 28;
        }
        else
        {
            // Outer-source branch: _Val cannot move when the buffer grows, so it is used directly
            // after th.
            if ((int)last == *((int*)((global::System.IntPtr)a + 8 * 1)))
                th(a, 1U);
            rawTarget = (void*)*((int*)((global::System.IntPtr)a + 4 * 1));
            allocated = (global::std.@string*)rawTarget;
            bool constructed = false;
            try
            {
                if (rawTarget != null)
                {
                    *((int*)((global::System.IntPtr)rawTarget + 20 * 1)) = 15;
                    *((int*)((global::System.IntPtr)rawTarget + 16 * 1)) = 0;
                    *((sbyte*)rawTarget) = 0;

                    ui((global::std.@string*)rawTarget, _Val, 0U, uint.MaxValue);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(allocated, rawTarget);
                }
            }
            *((int*)((global::System.IntPtr)a + 4 * 1)) = (int)*((int*)((global::System.IntPtr)a + 4 * 1)) + 28;
        }
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool tb(global::std.az* a, global::std.az* _Right)
    {
        return *((int*)a) != *((int*)_Right);
    }

    /// <summary>
    /// Releases a record whose elements are 56 bytes wide, by delegating to tk.
    /// </summary>
    internal static void td(global::std.bf* a)
    {
        tk(a);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool te(global::std.ba* a, global::std.ba* _Right)
    {
        return *((int*)a) != *((int*)_Right);
    }

    /// <summary>
    /// Same body as sy: destroys the elements through tv, frees the buffer and zeroes the three
    /// pointers.
    /// </summary>
    internal static void tg(global::std.bc* a)
    {
        if (*((int*)a) != 0)
        {
            aeu((global::std._Container_base0*)a);
            global::std._Nonscalar_ptr_iterator_tag tag = default(global::std._Nonscalar_ptr_iterator_tag);
            tv(*((int*)a), *((int*)((global::System.IntPtr)a + 4 * 1)), (global::std.bi*)((global::System.IntPtr)a + 12 * 1), tag);
            delete(*((int*)a));
        }
        *((int*)a) = 0;
        *((int*)((global::System.IntPtr)a + 4 * 1)) = 0;
        *((int*)((global::System.IntPtr)a + 8 * 1)) = 0;
    }

    /// <summary>
    /// Releases a vector of strings. Each 28-byte element from the start pointer up to the end
    /// pointer is reset like ss, freeing a heap block only when its capacity is 16 or more, and
    /// then the whole buffer is freed. An empty vector (start == end) skips the loop but still
    /// frees a non-null buffer.
    /// </summary>
    internal static void ti(global::std.vector<global::std.@string>* a)
    {
        if (*((int*)a) != 0)
        {
            aeu((global::std._Container_base0*)a);
            global::std.@string* current;
            global::std.@string* end = (global::std.@string*)*((int*)((global::System.IntPtr)a + 4 * 1));
            current = (global::std.@string*)*((int*)a);
            if (current != end)
            {
                do
                {
                    if (16U <= (uint)(*((int*)((global::System.IntPtr)current + 20 * 1))))
                        delete(*((int*)current));
                    *((int*)((global::System.IntPtr)current + 20 * 1)) = 15;
                    *((int*)((global::System.IntPtr)current + 16 * 1)) = 0;
                    *((sbyte*)current) = 0;
                    current = (global::std.@string*)((global::System.IntPtr)current + 28);
                }
                while (current != end);
            }
            delete(*((int*)a));
        }
        *((int*)a) = 0;
        *((int*)((global::System.IntPtr)a + 4 * 1)) = 0;
        *((int*)((global::System.IntPtr)a + 8 * 1)) = 0;
    }

    /// <summary>
    /// Releases a vector whose elements are 56 bytes wide. Each element is handed to uf, then the
    /// buffer is freed and the three pointers are zeroed.
    /// </summary>
    internal static void tk(global::std.bf* a)
    {
        if (*((int*)a) != 0)
        {
            aeu((global::std._Container_base0*)a);
            global::std.bh* current;
            global::std.bh* end = (global::std.bh*)*((int*)((global::System.IntPtr)a + 4 * 1));
            current = (global::std.bh*)*((int*)a);
            if (current != end)
            {
                do
                {
                    uf((global::std.bo*)current);
                    current = (global::std.bh*)((global::System.IntPtr)(void*)current + 56);
                }
                while (current != end);
            }
            delete(*((int*)a));
        }
        *((int*)a) = 0;
        *((int*)((global::System.IntPtr)a + 4 * 1)) = 0;
        *((int*)((global::System.IntPtr)a + 8 * 1)) = 0;
    }

    /// <summary>
    /// Destroys the strings in [_First, _Last) and leaves each one empty. The offset 20 - 4 is the
    /// length field at 16. Nothing is freed for the range itself; the caller owns the buffer.
    /// </summary>
    internal static void tm(global::std.vector<global::std.@string>* a, global::std.@string* _First, global::std.@string* _Last)
    {
        global::std.@string* current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                if (16U <= (uint)(*((int*)((global::System.IntPtr)current + 20 * 1))))
                    delete(*((int*)current));
                *((int*)((global::System.IntPtr)current + 20 * 1)) = 15;
                *((int*)((global::System.IntPtr)current + 20 * 1 - 4)) = 0;
                *((sbyte*)current) = 0;
                current = (global::std.@string*)((global::System.IntPtr)current + 28);
            }
            while (current != _Last);
        }
    }

    /// <summary>
    /// Frees an element block. The allocator and the count are ignored.
    /// </summary>
    internal static void tn(global::std.bk* unnamed0, global::std.@string* _Ptr, uint unnamed1)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Forwards a range copy to tw, passing the allocator at offset 12 and an iterator tag. _First
    /// and _Last are copied to locals before the call.
    /// </summary>
    internal static global::std.be* to(global::std.bc* a, global::std.az _First, global::std.az _Last, global::std.be* _Ptr)
    {
        global::std._Nonscalar_ptr_iterator_tag tag = default(global::std._Nonscalar_ptr_iterator_tag);
        global::std.az last = _Last;
        global::std.az first = _First;
        return (tw(first, last, _Ptr, (global::std.bi*)((global::System.IntPtr)a + 12 * 1), tag));
    }

    /// <summary>
    /// Copy-constructs a string at _Pdest from _Src. _Pdest is first made an empty string, then ui
    /// copies the full range 0 to uint.MaxValue. A null _Pdest is skipped and still counts as
    /// constructed.
    /// </summary>
    internal static void tp(global::std.bk* _Alval, global::std.@string* _Pdest, global::std.@string* _Src)
    {
        global::std.@string* allocated;
        void* rawTarget = (void*)_Pdest;
        allocated = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                *((int*)((global::System.IntPtr)_Pdest + 20 * 1)) = 15;
                *((int*)((global::System.IntPtr)_Pdest + 16 * 1)) = 0;
                *((sbyte*)_Pdest) = 0;
                ui(_Pdest, _Src, 0U, uint.MaxValue);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, rawTarget);
            }
        }
    }

    /// <summary>
    /// Forwards a range copy of ba iterators to tx, with the allocator at offset 12.
    /// </summary>
    internal static global::std.bh* tq(global::std.bf* a, global::std.ba _First, global::std.ba _Last, global::std.bh* _Ptr)
    {
        global::std._Nonscalar_ptr_iterator_tag tag = default(global::std._Nonscalar_ptr_iterator_tag);
        global::std.ba last = _Last;
        global::std.ba first = _First;
        return (tx(first, last, _Ptr, (global::std.bm*)((global::System.IntPtr)a + 12 * 1), tag));
    }

    /// <summary>
    /// Forwards a string range copy to tz, with the allocator at offset 12 and an extra 0 argument.
    /// </summary>
    internal static global::std.@string* ts(global::std.vector<global::std.@string>* a, global::std.@string* _First, global::std.@string* _Last, global::std.@string* _Ptr)
    {
        global::std._Nonscalar_ptr_iterator_tag tag = default(global::std._Nonscalar_ptr_iterator_tag);
        return (tz(_First, _Last, _Ptr, (global::std.bk*)((global::System.IntPtr)a + 12 * 1), 0, tag));
    }

    /// <summary>
    /// Destroys one string through the allocator interface; the allocator itself is unused, and the
    /// steps match ss.
    /// </summary>
    internal static void ua(global::std.bk* _Alval, global::std.@string* _Pdest)
    {
        if (16U <= (uint)(*((int*)((global::System.IntPtr)_Pdest + 20 * 1))))
            delete(*((int*)_Pdest));
        *((int*)((global::System.IntPtr)_Pdest + 20 * 1)) = 15;
        *((int*)((global::System.IntPtr)_Pdest + 16 * 1)) = 0;
        *((sbyte*)_Pdest) = 0;
    }

    /// <summary>
    /// Destroys one 56-byte element by handing it to uf.
    /// </summary>
    internal static void ub(global::std.bm* _Alval, global::std.bh* _Pdest)
    {
        uf((global::std.bo*)_Pdest);
    }

    /// <summary>
    /// Constructs a be element at _Pdest from _Src through ug, using the same completion flag as
    /// tp.
    /// </summary>
    internal static void uc(global::std.bi* _Alval, global::std.be* _Pdest, global::std.be* _Src)
    {
        global::std.be* allocated;
        void* rawTarget = (void*)_Pdest;
        allocated = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                ug(_Pdest, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, rawTarget);
            }
        }
    }

    /// <summary>
    /// Constructs a 56-byte element at _Pdest from _Src through uh, using the same completion flag
    /// as tp.
    /// </summary>
    internal static void ud(global::std.bm* _Alval, global::std.bh* _Pdest, global::std.bh* _Src)
    {
        global::std.bh* allocated;
        void* rawTarget = (void*)_Pdest;
        allocated = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                uh((global::std.bo*)_Pdest, (global::std.bo*)_Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, rawTarget);
            }
        }
    }

    /// <summary>
    /// Move-constructs a string: _Pdest is first made empty, then the two-argument ui takes _Src's
    /// contents and leaves _Src empty.
    /// </summary>
    internal static void ue(global::std.bk* _Alval, global::std.@string* _Pdest, global::std.@string* _Src)
    {
        global::std.@string* allocated = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                *((int*)((global::System.IntPtr)_Pdest + 20 * 1)) = 15;
                *((int*)((global::System.IntPtr)_Pdest + 16 * 1)) = 0;
                *((sbyte*)_Pdest) = 0;
                ui(_Pdest, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, _Pdest);
            }
        }
    }

    /// <summary>
    /// Move-assigns _Right into a and returns a; self-assignment does nothing. Short text (capacity
    /// under 16) is copied with memmove, including the terminator, so "abc" with length 3 moves 4
    /// bytes. A heap buffer is taken over by copying its pointer and nulling _Right's, so only one
    /// record owns it. Length and capacity follow, and _Right is then reset to an empty inline
    /// string.
    /// </summary>
    internal static global::std.@string* ui(global::std.@string* a, global::std.@string* _Right)
    {
        if (a != _Right)
        {
            if (16U <= (uint)(*((int*)((global::System.IntPtr)a + 20 * 1))))
                delete(*((int*)a));
            *((int*)((global::System.IntPtr)a + 20 * 1)) = 15;
            *((int*)((global::System.IntPtr)a + 16 * 1)) = 0;
            *((sbyte*)a) = 0;
            if (((uint)(*((int*)((global::System.IntPtr)_Right + 20 * 1)))) < 16U)
                memmove(a, _Right, (uint)(*((int*)((global::System.IntPtr)_Right + 16 * 1)) + 1));
            else
            {
                *((int*)a) = *((int*)_Right);
                *((int*)_Right) = 0;
            }
            *((int*)((global::System.IntPtr)a + 16 * 1)) = *((int*)((global::System.IntPtr)_Right + 16 * 1));
            *((int*)((global::System.IntPtr)a + 20 * 1)) = *((int*)((global::System.IntPtr)_Right + 20 * 1));
            *((int*)((global::System.IntPtr)_Right + 20 * 1)) = 15;
            *((int*)((global::System.IntPtr)_Right + 16 * 1)) = 0;
            *((sbyte*)_Right) = 0;
        }
        return a;
    }

    /// <summary>
    /// Has an empty body. It is what the construct helpers' finally blocks call when construction
    /// throws, so no memory is released on that path.
    /// </summary>
    internal static void delete(void* a, void* b) { }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool uj(global::std.@string* a, sbyte* _Ptr)
    {
        sbyte* data;
        sbyte* start;
        uint capacity;
        if (_Ptr != null)
        {
            capacity = (uint)(*((int*)((global::System.IntPtr)a + 20 * 1)));
            if (16U <= capacity)
                start = (sbyte*)*((int*)a);
            else
                start = (sbyte*)a;
            if (_Ptr >= start)
            {
                if (16U <= capacity)
                    data = (sbyte*)*((int*)a);
                else
                    data = (sbyte*)a;
                if (data + *((int*)((global::System.IntPtr)a + 16 * 1)) > _Ptr)
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Builds a string from a NUL-terminated byte sequence. The record is made empty first, the
    /// terminator is found by scanning, and the three-argument ui assigns that many bytes. An empty
    /// input gives length 0.
    /// </summary>
    internal static global::std.@string* su(global::std.@string* a, sbyte* _Ptr)
    {
        sbyte* end;
        int length;
        *((int*)((global::System.IntPtr)a + 20 * 1)) = 15;
        *((int*)((global::System.IntPtr)a + 16 * 1)) = 0;
        *((sbyte*)a) = 0;
        end = _Ptr;
        if (*_Ptr != 0)
        {
            do
            {
                end = end + 1;
            }
            while (*end != 0);
        }
        length = (int)(end - _Ptr);
        ui(a, _Ptr, (uint)length);
        return a;
    }

    /// <summary>
    /// Forwards a range copy of bs iterators to uv, with the allocator at offset 12.
    /// </summary>
    internal static global::std.@string* uu(global::std.vector<global::std.@string>* a, global::std.bs _First, global::std.bs _Last, global::std.@string* _Ptr)
    {
        global::std._Nonscalar_ptr_iterator_tag tag = default(global::std._Nonscalar_ptr_iterator_tag);
        global::std.bs last = _Last;
        global::std.bs first = _First;
        return (uv(first, last, _Ptr, (global::std.bk*)((global::System.IntPtr)a + 12 * 1), tag));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool uw(global::std.bs* a, global::std.bs* _Right)
    {
        return *((int*)a) != *((int*)_Right);
    }

    /// <summary>
    /// Returns a newly allocated NUL-terminated copy of the string's text, taken from afu with
    /// length + 1 bytes. The copy stops at the first NUL byte, so text with embedded NULs is cut
    /// short even though the block is sized by length.
    /// </summary>
    internal static sbyte* vb(global::std.@string* s)
    {
        sbyte* result;
        sbyte* target;
        sbyte* source;
        sbyte current;
        result = (sbyte*)afu((uint)(*((int*)((global::System.IntPtr)s + 16 * 1)) + 1));
        target = result;
        if (16U <= (uint)(*((int*)((global::System.IntPtr)s + 20 * 1))))
            source = (sbyte*)*((int*)s);
        else
            source = (sbyte*)s;
        current = *source;
        if (current != 0)
        {
            // The distance from destination to source is fixed, so each next source byte is read
            // as target + offset after target advances.
            int offset = (int)(source - result);
            do
            {
                *target = current;
                target = target + 1;
                current = *(target + offset);
            }
            while (current != 0);
        }
        *target = 0;
        return result;
    }

    /// <summary>
    /// Passes the first word of the record to deleteArray.
    /// </summary>
    internal static void vc(global::msclr.interop.details.bw* a)
    {
        deleteArray(*((int*) a));
    }

    /// <summary>
    /// Address of the flag byte at offset 41 of a tree node; wj stops at nodes where it is
    /// non-zero.
    /// </summary>
    internal static sbyte* ve(global::std.cb._Node* _Pnode)
    {
        return ((sbyte*)((global::System.IntPtr)_Pnode + 41 * 1));
    }

    /// <summary>
    /// Address of the link at offset 0 of a node, the one wj follows in its loop.
    /// </summary>
    internal static global::std.cb._Node** vf(global::std.cb._Node* _Pnode)
    {
        return ((global::std.cb._Node**)_Pnode);
    }

    /// <summary>
    /// Address of the link at offset 4 of a node, which wj does not touch.
    /// </summary>
    internal static global::std.cb._Node** vg(global::std.cb._Node* _Pnode)
    {
        return ((global::std.cb._Node**)((global::System.IntPtr)_Pnode + 4 * 1));
    }

    /// <summary>
    /// Address of the link at offset 8 of a node, the one wj recurses into.
    /// </summary>
    internal static global::std.cb._Node** vh(global::std.cb._Node* _Pnode)
    {
        return ((global::std.cb._Node**)((global::System.IntPtr)_Pnode + 8 * 1));
    }

    /// <summary>
    /// Address of the string value stored at offset 12 of a node.
    /// </summary>
    internal static global::std.@string* vi(global::std.cb._Node* _Pnode)
    {
        return ((global::std.@string*)((global::System.IntPtr)_Pnode + 12 * 1));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool vk(global::std.wstring* a, char* _Ptr)
    {
        char* data;
        char* start;
        uint capacity;
        if (_Ptr != null)
        {
            capacity = (uint)(*((int*)((global::System.IntPtr)a + 20 * 1)));
            if (8U <= capacity)
                start = (char*)*((int*)a);
            else
                start = (char*)a;
            if (_Ptr >= start)
            {
                if (8U <= capacity)
                    data = (char*)*((int*)a);
                else
                    data = (char*)a;
                if (data + *((int*)((global::System.IntPtr)a + 16 * 1)) > _Ptr)
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Wide-character move assignment, following ui. Inline text (capacity under 8) is copied as
    /// length * 2 + 2 bytes, so length 3 moves 8 bytes including the terminator. Empty strings
    /// reset to capacity 7.
    /// </summary>
    internal static global::std.wstring* vl(global::std.wstring* a, global::std.wstring* _Right)
    {
        if (a != _Right)
        {
            if (8U <= (uint)(*((int*)((global::System.IntPtr)a + 20 * 1))))
                delete(*((int*)a));
            *((int*)((global::System.IntPtr)a + 20 * 1)) = 7;
            *((int*)((global::System.IntPtr)a + 16 * 1)) = 0;
            *((short*)a) = 0;
            if (((uint)(*((int*)((global::System.IntPtr)_Right + 20 * 1)))) < 8U)
                memmove(a, _Right, (uint)((*((int*)((global::System.IntPtr)_Right + 16 * 1)) * 2) + 2));
            else
            {
                *((int*)a) = *((int*)_Right);
                *((int*)_Right) = 0;
            }
            *((int*)((global::System.IntPtr)a + 16 * 1)) = *((int*)((global::System.IntPtr)_Right + 16 * 1));
            *((int*)((global::System.IntPtr)a + 20 * 1)) = *((int*)((global::System.IntPtr)_Right + 20 * 1));
            *((int*)((global::System.IntPtr)_Right + 20 * 1)) = 7;
            *((int*)((global::System.IntPtr)_Right + 16 * 1)) = 0;
            *((short*)_Right) = 0;
        }
        return a;
    }

    /// <summary>
    /// Destroys a wide string and leaves it empty with capacity 7; the heap block is freed only at
    /// capacity 8 or more.
    /// </summary>
    internal static void vq(global::std.wstring* a)
    {
        if (8U <= (uint)(*((int*)((global::System.IntPtr)a + 20 * 1))))
            delete(*((int*)a));
        *((int*)((global::System.IntPtr)a + 20 * 1)) = 7;
        *((int*)((global::System.IntPtr)a + 16 * 1)) = 0;
        *((short*)a) = 0;
    }

    /// <summary>
    /// Fills a native two-int record from the managed layouter's size callback: width at offset 0,
    /// height at 4. userData is not used, and the same pointer a is returned.
    /// </summary>
    internal static global::GUI_Common.Size* IPMXmlLayouterSizeResult(global::GUI_Common.Size * a, void* userData, sbyte* arg, GUI_Common.DOMControlType type, GUI_Common.FontType ft)
    {
        int height;
        global::System.Drawing.Size size = pelvavio.Base.IPMXmlLayouter.Instance.MySizeResultCallback(arg, type, ft);
        height = size.Height;
        *((int*)a) = size.Width;
        *((int*)((global::System.IntPtr)a + 4 * 1)) = height;
        return a;
    }

    /// <summary>
    /// Swaps the two bytes pointed to.
    /// </summary>
    internal static void vz(sbyte* _Left, sbyte* _Right)
    {
        sbyte temp;
        temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    /// <summary>
    /// Frees the block whose pointer is stored at offset 4.
    /// </summary>
    internal static void wh(global::std.cd* a)
    {
        delete(*((int*)((global::System.IntPtr)a + 4 * 1)));
    }

    /// <summary>
    /// Frees a tree below and including _Rootnode, stopping at nodes whose byte at 41 is non-zero.
    /// Each node first has its offset-8 subtree freed by recursion, then the loop moves to its
    /// offset-0 link. Recursion depth is bounded by the offset-8 chain only. The node's string at
    /// offset 12 is cleared before the node itself is freed.
    /// </summary>
    internal static void wj(global::std.bx* a, global::std.cb._Node* _Rootnode)
    {
        global::std.cb._Node* next;
        next = _Rootnode;
        if (*((sbyte*)((global::System.IntPtr)_Rootnode + 41 * 1)) == 0)
        {
            do
            {
                wj(a, (global::std.cb._Node*)*((int*)((global::System.IntPtr)next + 8 * 1)));
                // The next link is read before the node is freed, because it cannot be read
                // afterwards.
                next = (global::std.cb._Node*)*((int*)next);
                if (16U <= (uint)(*((int*)((global::System.IntPtr)_Rootnode + 20 * 1 + 12 * 1))))
                    delete(*((int*)((global::System.IntPtr)_Rootnode + 12 * 1)));
                *((int*)((global::System.IntPtr)_Rootnode + 20 * 1 + 12 * 1)) = 15;
                *((int*)((global::System.IntPtr)_Rootnode + 16 * 1 + 12 * 1)) = 0;
                *((sbyte*)((global::System.IntPtr)_Rootnode + 12 * 1)) = 0;
                delete((void*)_Rootnode);
                _Rootnode = next;
            }
            while (*((sbyte*)((global::System.IntPtr)next + 41 * 1)) == 0);
        }
    }

    /// <summary>
    /// Takes the node pointer stored at offset 4 of the record and returns the address of that
    /// node's link at offset 4.
    /// </summary>
    internal static global::std.cb._Node** wl(global::std.bx* a)
    {
        return (global::std.cb._Node**)((*((int*)((global::System.IntPtr)a + 4 * 1))) + 4);
    }

    /// <summary>
    /// Address of the byte at offset 40 of a tree node.
    /// </summary>
    internal static sbyte* wn(global::std.cb._Node* _Pnode)
    {
        return ((sbyte*)((global::System.IntPtr)_Pnode + 40 * 1));
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static global::std.@string* wp(global::std.@string* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Passes the selection object, cast to the component interface type, to aog.
    /// </summary>
    internal static void xa(global::GUI_Common.EditListModelSelection* a)
    {
        aog((global::GUI_Common.IEditListComponent*)a);
    }

    /// <summary>
    /// Frees the buffer of a vector-like record without destroying elements individually, then
    /// zeroes the three pointers.
    /// </summary>
    internal static void xw(global::std.dz* a)
    {
        if (*((int*)a) != 0)
        {
            aeu((global::std._Container_base0*)a);
            delete(*((int*)a));
        }
        *((int*)a) = 0;
        *((int*)((global::System.IntPtr)a + 4 * 1)) = 0;
        *((int*)((global::System.IntPtr)a + 8 * 1)) = 0;
    }

    /// <summary>
    /// Same release as xw, for dp records.
    /// </summary>
    internal static void xy(global::std.dp* a)
    {
        if (*((int*)a) != 0)
        {
            aeu((global::std._Container_base0*)a);
            delete(*((int*)a));
        }
        *((int*)a) = 0;
        *((int*)((global::System.IntPtr)a + 4 * 1)) = 0;
        *((int*)((global::System.IntPtr)a + 8 * 1)) = 0;
    }

    /// <summary>
    /// Same body as xy.
    /// </summary>
    internal static void ya(global::std.dp* a)
    {
        if (*((int*)a) != 0)
        {
            aeu((global::std._Container_base0*)a);
            delete(*((int*)a));
        }
        *((int*)a) = 0;
        *((int*)((global::System.IntPtr)a + 4 * 1)) = 0;
        *((int*)((global::System.IntPtr)a + 8 * 1)) = 0;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool yb(global::std.dw* a, global::std.dw* _Right)
    {
        return *((int*)a) != *((int*)_Right);
    }

    /// <summary>
    /// Forwards a range copy of dw iterators to ye, with the allocator at offset 12.
    /// </summary>
    internal static global::GUI_Common.EditListActionObject* yc(global::std.dp* a, global::std.dw _First, global::std.dw _Last, global::GUI_Common.EditListActionObject* _Ptr)
    {
        global::std._Nonscalar_ptr_iterator_tag tag = default(global::std._Nonscalar_ptr_iterator_tag);
        global::std.dw last = _Last;
        global::std.dw first = _First;
        return (ye(first, last, _Ptr, (global::std.ea*)((global::System.IntPtr)a + 12 * 1), tag));
    }

    /// <summary>
    /// Passes the object, cast to the component interface type, to aog.
    /// </summary>
    internal static void yk(global::GUI_Common.EditListModelFS* a)
    {
        aog((global::GUI_Common.IEditListComponent*)a);
    }

    /// <summary>
    /// Works on the sub-object at offset 80: aae is called on it and then arl, in that order.
    /// </summary>
    internal static void zz(global::std.ep* a)
    {
        global::std.ep* inner;
        inner = (global::std.ep*)((global::System.IntPtr)a + 80 * 1);
        aae(inner);
        arl((global::std.cp*)inner);
    }

    /// <summary>
    /// Same as IPMXmlLayouterSizeResult but takes the size from the edit-list wrapper's static
    /// callback.
    /// </summary>
    internal static global::GUI_Common.Size* SizeResult(global::GUI_Common.Size * a, void* userData, sbyte* arg, GUI_Common.DOMControlType type, GUI_Common.FontType ft)
    {
        int height;
        global::System.Drawing.Size size = pelvavio.Editlist.EditListControllerWrapper.MySizeResultCallback(arg, type, ft);
        height = size.Height;
        *((int*)a) = size.Width;
        *((int*)((global::System.IntPtr)a + 4 * 1)) = height;
        return a;
    }

    /// <summary>
    /// Steps the pointer returned by aox back by one and returns _Meta, or 0 when _Meta is -1. This
    /// happens only when that pointer is non-null and above aoi's. When _Meta is not -1, the byte
    /// before the pointer differs from it, and bit 2 of the flag word at offset 64 is set, it fails
    /// with -1 without moving anything. Otherwise _Meta's low byte is stored at the new position.
    /// </summary>
    internal static int aai(global::std.eq* a, int _Meta)
    {
        if (aox((global::std.co*)a) != null && (uint)aox((global::std.co*)a) > (uint)aoi((global::std.co*)a))
        {
            if (-1 != _Meta)
            {
                sbyte* previous = (sbyte*)((global::System.IntPtr)aox((global::std.co*)a) - 1);
                if ((sbyte)_Meta != *previous && (*((int*)((global::System.IntPtr)a + 64 * 1)) & 2) != 0)
                    return -1;
            }
            aow((global::std.co*)a, -1);
            if (-1 != _Meta)
                *aox((global::std.co*)a) = (sbyte)(_Meta);
            return (_Meta == -1 ? 0 : _Meta);
        }
        return -1;
    }

    /// <summary>
    /// Returns the byte at aox's pointer without moving it, or -1. When that pointer is below
    /// aok's, the byte is returned directly, as 0 to 255 so it cannot be mistaken for -1. If not,
    /// and bit 4 of the flags is clear and aoz is non-null, the saved pointer at offset 60 is
    /// raised to at least aoz's value. aol is then reset with aoi, aox and that saved value before
    /// the byte is read.
    /// </summary>
    internal static int aaj(global::std.eq* a)
    {
        if (aox((global::std.co*)a) == null)
            return -1;
        if ((uint)aox((global::std.co*)a) < (uint)aok((global::std.co*)a))
        {
            return (byte)(*aox((global::std.co*)a));
        }
        if ((*((int*)((global::System.IntPtr)a + 64 * 1)) & 4) == 0 && aoz((global::std.co*)a) != null)
        {
            if ((uint)aoz((global::std.co*)a) > (uint)aox((global::std.co*)a) || !((uint)(*((int*)((global::System.IntPtr)a + 60 * 1))) <= (uint)aox((global::std.co*)a)))
            {
                if (!((uint)(*((int*)((global::System.IntPtr)a + 60 * 1))) >= (uint)aoz((global::std.co*)a)))
                    *((int*)((global::System.IntPtr)a + 60 * 1)) = ((int) aoz((global::std.co*)a));
                aol((global::std.co*)a, aoi((global::std.co*)a), aox((global::std.co*)a), *((int*)((global::System.IntPtr)a + 60 * 1)));
                return (byte)(*aox((global::std.co*)a));
            }
        }
        return -1;
    }

    /// <summary>
    /// Frees the block at aoi when bit 1 of the flag word is set, then zeroes the pointer sets
    /// through aol and aon, clears the saved pointer at offset 60, and clears bit 1 (&amp; -2) so a
    /// repeat call frees nothing. The values from aom, aok and the first aoi call are not used.
    /// </summary>
    internal static void aaq(global::std.eq* a)
    {
        if ((*((int*)((global::System.IntPtr)a + 64 * 1)) & 1) != 0)
        {
            if (aoz((global::std.co*)a) != null)
                aom((global::std.co*)a);
            else
                aok((global::std.co*)a);
            aoi((global::std.co*)a);
            delete((void*)aoi((global::std.co*)a));
        }
        aol((global::std.co*)a, 0, 0, 0);
        aon((global::std.co*)a, 0, 0);
        *((int*)((global::System.IntPtr)a + 60 * 1)) = 0;
        *((int*)((global::System.IntPtr)a + 64 * 1)) = (*((int*)((global::System.IntPtr)a + 64 * 1))) & -2;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool aar(global::std.@string* _Left, global::std.@string* _Right)
    {
        uint rightLength;
        sbyte* rightData;
        rightLength = (uint)(*((int*)((global::System.IntPtr)_Right + 16 * 1)));
        if ((uint)(*((int*)((global::System.IntPtr)_Right + 20 * 1))) < 16U)
            rightData = ((sbyte*)_Right);
        else
            rightData = (sbyte*)*((int*)_Right);
        return aau(_Left, 0U, (uint)(*((int*)((global::System.IntPtr)_Left + 16 * 1))), rightData, rightLength) == 0;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool aar(global::std.@string* _Left, sbyte* _Right)
    {
        sbyte* end;
        end = _Right;
        if (*_Right != 0)
        {
            do
                end += 1;
            while (*end != 0);
        }
        int length = (int)(end - _Right);
        return aau(_Left, 0U, (uint)(*((int*)((global::System.IntPtr)_Left + 16 * 1))), _Right, (uint)length) == 0;
    }

    /// <summary>
    /// Compares _Count bytes as unsigned values and returns 1, 0 or -1. It stops at the first
    /// difference, so "ab" against "ac" returns -1 at the second byte. A zero count returns 0
    /// without reading memory.
    /// </summary>
    internal static int aat(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        byte left, right;
        sbyte* current;
        uint remaining;
        remaining = _Count;
        current = _First2;
        if (_Count == 0U)
            return 0;
        left = *((byte*)_First1);
        right = *((byte*)_First2);
        if (left >= right)
        {
            int offset = (int)(_First1 - _First2);
            do
            {
                if (left > right)
                    return 1;
                if (remaining == 1U)
                    return 0;
                remaining -= 1U;
                current++;
                left = *((byte*)(current + offset));
                right = *((byte*)current);
            }
            while (left >= right);
        }
        return -1;
    }

    /// <summary>
    /// Takes a _Bool_struct pointer and does nothing.
    /// </summary>
    internal static void aav(global::std._Bool_struct* p1)
    {
    }

    /// <summary>
    /// Passes the record, cast to ey, to abc.
    /// </summary>
    internal static void abb(global::std.ex* a)
    {
        abc((global::std.ey*)a);
    }

    /// <summary>
    /// Frees the block whose pointer is stored at offset 4.
    /// </summary>
    internal static void abd(global::std.fe* a)
    {
        delete(*((int*)((global::System.IntPtr)a + 4 * 1)));
    }

    /// <summary>
    /// Address of the link at offset 0 of an fd node, the one abn follows in its loop.
    /// </summary>
    internal static global::std.fd._Node** abf(global::std.fd._Node* _Pnode)
    {
        return ((global::std.fd._Node**)_Pnode);
    }

    /// <summary>
    /// Address of the value stored at offset 16 of an fd node.
    /// </summary>
    internal static global::std.fb* abg(global::std.fd._Node* _Pnode)
    {
        return ((global::std.fb*)((global::System.IntPtr)_Pnode + 16 * 1));
    }

    /// <summary>
    /// Frees a node block; the allocator and count are ignored.
    /// </summary>
    internal static void abh(global::std.ff* unnamed0, global::std.fd._Node* _Ptr, uint unnamed1)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Address of the flag byte at offset 57 of an fd node; abn stops at nodes where it is
    /// non-zero.
    /// </summary>
    internal static sbyte* abj(global::std.fd._Node* _Pnode)
    {
        return ((sbyte*)((global::System.IntPtr)_Pnode + 57 * 1));
    }

    /// <summary>
    /// Address of the link at offset 4 of an fd node.
    /// </summary>
    internal static global::std.fd._Node** abk(global::std.fd._Node* _Pnode)
    {
        return ((global::std.fd._Node**)((global::System.IntPtr)_Pnode + 4 * 1));
    }

    /// <summary>
    /// Address of the link at offset 8 of an fd node, the one abn recurses into.
    /// </summary>
    internal static global::std.fd._Node** abl(global::std.fd._Node* _Pnode)
    {
        return ((global::std.fd._Node**)((global::System.IntPtr)_Pnode + 8 * 1));
    }

    /// <summary>
    /// Same walk as wj for fd nodes: recurse into offset 8, loop along offset 0, stop at nodes
    /// whose byte at 57 is non-zero. The value at offset 16 is reset with the string layout, with
    /// capacity at +20 and length at +16, before each node is freed.
    /// </summary>
    internal static void abn(global::std.ey* a, global::std.fd._Node* _Rootnode)
    {
        global::std.fd._Node* next;
        next = _Rootnode;
        if (*((sbyte*)((global::System.IntPtr)_Rootnode + 57 * 1)) == 0)
        {
            do
            {
                abn(a, (global::std.fd._Node*)*((int*)((global::System.IntPtr)next + 8 * 1)));
                next = (global::std.fd._Node*)*((int*)next);
                global::std.fb* value = (global::std.fb*)((global::System.IntPtr)_Rootnode + 16 * 1);
                global::std.fb* capacity = (global::std.fb*)((global::System.IntPtr)value + 20 * 1);
                if (16U <= (uint)(*((int*)capacity)))
                    delete(*((int*)value));
                *((int*)capacity) = 15;
                *((int*)((global::System.IntPtr)value + 16 * 1)) = 0;
                *((sbyte*)value) = 0;
                delete((void*)_Rootnode);
                _Rootnode = next;
            }
            while (*((sbyte*)((global::System.IntPtr)next + 57 * 1)) == 0);
        }
    }

    /// <summary>
    /// Takes the node pointer stored at offset 4 of the record and returns the address of its link
    /// at offset 4.
    /// </summary>
    internal static global::std.fd._Node** abp(global::std.ey* a)
    {
        return (global::std.fd._Node**)((*((int*)((global::System.IntPtr)a + 4 * 1))) + 4);
    }

    /// <summary>
    /// Address of the byte at offset 56 of an fd node.
    /// </summary>
    internal static sbyte* abr(global::std.fd._Node* _Pnode)
    {
        return ((sbyte*)((global::System.IntPtr)_Pnode + 56 * 1));
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static global::std.fb* abt(global::std.fb* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Destroys an fb value with the string layout: the heap block is freed at capacity 16 or more,
    /// and the value is left empty.
    /// </summary>
    internal static void abu(global::std.fg* _Alval, global::std.fb* _Pdest)
    {
        global::std.fb* capacity;
        capacity = (global::std.fb*)((global::System.IntPtr)_Pdest + 20 * 1);
        if (16U <= (uint)(*((int*)capacity)))
            delete(*((int*)_Pdest));
        *((int*)capacity) = 15;
        *((int*)((global::System.IntPtr)_Pdest + 16 * 1)) = 0;
        *((sbyte*)_Pdest) = 0;
    }

    /// <summary>
    /// Recomputes the four printer margins and their text forms for the page setup dialog, at most
    /// once per second. The handle in s_PageSetupDlgHook is locked to reach the device mode and
    /// device names handles at offsets 8 and 12. An information context is created for that driver
    /// and device to read the device sizes.
    /// </summary>
    internal static void UpdateEditTextboxes(global::HWND__* hDlg)
    {
        global::HDC__* deviceContext;
        double unitFactor, pixelsPerInch;
        global::tagDEVNAMES* deviceNames;
        global::tagPSDW* pageSetup;
        int offsetTop, offsetLeft, printableHeight, printableWidth, physicalHeight;
        global::_devicemodeW* deviceMode;
        System.DateTime updateTime;
        System.DateTime now = System.DateTime.Now;
        // Ticks are 100 ns, so dividing by 10000 gives milliseconds; with 1000 the work is skipped
        // unless a full second has passed since the last stored update.
        if ((now.Ticks - pelvavio.Printing.PrintJob.s_lastUpdateTime) / 10000L >= 1000L)
        {
            pelvavio.Printing.PrintJob.s_listForNextActiveMsg = false;
            pageSetup = (global::tagPSDW*)GlobalLock(pelvavio.Printing.PrintJob.s_PageSetupDlgHook);
            deviceMode = (global::_devicemodeW*)GlobalLock(*((int*)((global::System.IntPtr)pageSetup + 8 * 1)));
            deviceNames = (global::tagDEVNAMES*)GlobalLock(*((int*)((global::System.IntPtr)pageSetup + 12 * 1)));
            // The first two 16-bit words of the device names block are character offsets, doubled
            // here into byte offsets, for the driver name and the device name.
            deviceContext = CreateICW((char*)((byte*)deviceNames + *((ushort*)deviceNames) * 2), (char*)((byte*)deviceNames + *((ushort*)((global::System.IntPtr)deviceNames + 2 * 1)) * 2), 0, deviceMode);
            if (deviceContext != null)
            {
                // GetDeviceCaps indexes 112 and 113 give the physical offsets of the printable
                // area, 110 and 111 the physical page size, 8 and 10 the printable size, and 88
                // the horizontal pixels per inch, all in device pixels; 90 gives the vertical
                // pixels per inch, which the top and bottom margins are divided by.
                offsetLeft = GetDeviceCaps(deviceContext, 112);
                offsetTop = GetDeviceCaps(deviceContext, 113);
                int physicalWidth = GetDeviceCaps(deviceContext, 110);
                physicalHeight = GetDeviceCaps(deviceContext, 111);
                printableWidth = GetDeviceCaps(deviceContext, 8);
                printableHeight = GetDeviceCaps(deviceContext, 10);
                pixelsPerInch = GetDeviceCaps(deviceContext, 88);
                double verticalPixelsPerInch = GetDeviceCaps(deviceContext, 90);
                // Margins are computed in inches, then multiplied by 25.4 to give millimetres when
                // the preferred unit is not imperial.
                if (Languages.Language.Instance.PreferredUnitIsImperial)
                    unitFactor = 1D;
                else
                    unitFactor = 25.4D;
                // For example, a 100-pixel left offset at 600 pixels per inch is 0.1667 inch, or
                // about 4.23 mm, which formats as "4.23" with "0.##".
                pelvavio.Printing.PrintJob.mLeft = offsetLeft / pixelsPerInch * unitFactor;
                pelvavio.Printing.PrintJob.mTop = offsetTop / verticalPixelsPerInch * unitFactor;
                // The right and bottom margins are what is left of the physical size after the
                // printable size and the near offset are taken away.
                pelvavio.Printing.PrintJob.mRight = (physicalWidth - printableWidth - offsetLeft) / pixelsPerInch * unitFactor;
                pelvavio.Printing.PrintJob.mBottom = (physicalHeight - printableHeight - offsetTop) / verticalPixelsPerInch * unitFactor;
                pelvavio.Printing.PrintJob.tLeft = Languages.Language.DoubleToStringSystem(pelvavio.Printing.PrintJob.mLeft, "0.##");
                pelvavio.Printing.PrintJob.tTop = Languages.Language.DoubleToStringSystem(pelvavio.Printing.PrintJob.mTop, "0.##");
                pelvavio.Printing.PrintJob.tRight = Languages.Language.DoubleToStringSystem(pelvavio.Printing.PrintJob.mRight, "0.##");
                pelvavio.Printing.PrintJob.tBottom = Languages.Language.DoubleToStringSystem(pelvavio.Printing.PrintJob.mBottom, "0.##");
                // The timestamp is stored only after a successful pass, so a failed CreateICW lets
                // the next call retry straight away.
                DeleteDC(deviceContext);
                updateTime = System.DateTime.Now;
                pelvavio.Printing.PrintJob.s_lastUpdateTime = updateTime.Ticks;
            }
            // The handles are unlocked whether or not CreateICW succeeded: the two inner handles,
            // then the outer page setup handle.
            GlobalUnlock(*((int*)((global::System.IntPtr)pageSetup + 8 * 1)));
            GlobalUnlock(*((int*)((global::System.IntPtr)pageSetup + 12 * 1)));
            GlobalUnlock(pelvavio.Printing.PrintJob.s_PageSetupDlgHook);
        }
    }

    /// <summary>
    /// Constructs an empty wide string: capacity 7, length 0, and a 16-bit NUL as the first
    /// character.
    /// </summary>
    internal static global::std.wstring* abv(global::std.wstring * a)
    {
        *((int*)((global::System.IntPtr)a + 20 * 1)) = 7;
        *((int*)((global::System.IntPtr)a + 16 * 1)) = 0;
        *((short*)a) = 0;
        return a;
    }

    /// <summary>
    /// Builds a wide string from a NUL-terminated 16-bit sequence. The record is made empty, the
    /// terminator is found by scanning, and the three-argument vl assigns that many characters. The
    /// subtraction of char pointers gives a count of characters, not bytes.
    /// </summary>
    internal static global::std.wstring* abv(global::std.wstring * a, char* _Ptr)
    {
        char* end;
        *((int*)((global::System.IntPtr)a + 20 * 1)) = 7;
        *((int*)((global::System.IntPtr)a + 16 * 1)) = 0;
        *((short*)a) = 0;
        end = _Ptr;
        if (*((short*)_Ptr) != 0)
        {
            do
            {
                end = end + 1;
            }
            while (*((short*)end) != 0);
        }
        uint length = (uint)(end - _Ptr);
        vl(a, _Ptr, length);
        return a;
    }
}
