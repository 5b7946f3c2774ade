/*
 * Implements the raw-layout operations behind a set of vector-like containers, each holding an
 * allocator at offset 4 and three 32-bit pointers: first element at offset 8, one past the last
 * used element at 12, and end of storage at 16. Most element types get a size query (last minus
 * first), a capacity query (end minus first), a routine that allocates storage into an emptied
 * container, a teardown routine and a fill routine, each dividing or multiplying by that type's
 * fixed element size in bytes. Setup zeroes the three pointers before allocating, and teardown
 * zeroes them after releasing, so a torn-down container reads as empty. Allocator assignment
 * helpers and a CString assignment and release pair complete the file.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns the number of used 264-byte elements, computed as the byte distance from the first
    /// pointer (offset 8) to the last-used pointer (offset 12).
    /// </summary>
    internal static unsafe uint bap(std.gt* self)
    {
        int count;
        // A zero first pointer means no storage was ever allocated, so the count is 0 and the
        // other two pointers are not read.
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            // For example, with first at 0x1000 and last at 0x1210 the distance is 528 bytes, and
            // 528 / 264 gives 2 elements.
            count = (*(int*)((long)self + 12) - *(int*)((long)self + 8)) / 264;
        }
        return (uint)count;
    }

    /// <summary>
    /// Resets the container to empty, then reserves room for _Capacity elements of 264 bytes. It
    /// returns false only when _Capacity is 0, and then leaves all pointers zero. Any non-zero
    /// request returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool baq(std.gt* self, uint _Capacity)
    {
        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
        bool result;
        // Without this early exit, a zero request would call the allocator for no elements.
        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            // When bht reports a limit below the request, bhv is called and the pointers are not
            // set, so they keep the zeroes written above.
            if (bht(self) < _Capacity)
            {
                bhv();
            }
            else
            {
                *(int*)((long)self + 8) = (int)bhx((std.jh*)((long)self + 4), _Capacity);
                *(int*)((long)self + 12) = *(int*)((long)self + 8);
                *(int*)((long)self + 16) = *(int*)((long)self + 8) + (int)_Capacity * 264;
            }

            // This is reached on both non-zero paths, including the one where bhv was called.
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Tears the container down: when storage exists, it runs crn on the container base, then bhu
    /// over the used range [first, last), then hands the whole block back through the allocator at
    /// offset 4. Finally it zeroes all three pointers, so a second call skips the release.
    /// </summary>
    internal static unsafe void bar(std.gt* self)
    {
        if (*(int*)((long)self + 8) != 0)
        {
            // This runs before any element is touched, while the pointers still describe the live
            // storage.
            crn((std._Container_base*)self);
            // Only the used range is passed here. Slots between last and end were reserved but
            // never filled.
            bhu(self, (pribeniaLoadCombItem*)*(int*)((long)self + 8), (pribeniaLoadCombItem*)*(int*)((long)self + 12));
            // The element count for the release is derived from end minus first, which is the full
            // capacity rather than the used size, and it must be computed before the pointers are
            // zeroed below.
            bhw((std.jh*)((long)self + 4), (pribeniaLoadCombItem*)*(int*)((long)self + 8), (uint)((*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 264));
        }

        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
    }

    /// <summary>
    /// Assignment-style helper for the std.jh allocator that ignores other and returns self
    /// unchanged, so chained assignments still work.
    /// </summary>
    [SpecialName]
    internal static unsafe std.jh* bat(std.jh* self, std.jh* other)
    {
        return self;
    }

    /// <summary>
    /// Returns the capacity in 24-byte elements: the distance from first (offset 8) to end of
    /// storage (offset 16), or 0 when first is zero.
    /// </summary>
    internal static unsafe uint bau(std.gu* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            // For example, first at 0x2000 and end at 0x2078 gives 120 bytes, which is 5 slots,
            // however many of them are used.
            count = (*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 24;
        }

        return (uint)count;
    }

    /// <summary>
    /// Returns the used count for the same 24-byte layout, reading offset 12 instead of offset 16,
    /// so the result never exceeds the capacity from bau.
    /// </summary>
    internal static unsafe uint baw(std.gu* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((long)self + 12) - *(int*)((long)self + 8)) / 24;
        }

        return (uint)count;
    }

    /// <summary>
    /// Same empty-then-reserve sequence as baq, for 24-byte elements. On success, last equals first
    /// and end is first plus _Capacity * 24, so a request for 4 sets end 96 bytes past first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bay(std.gu* self, uint _Capacity)
    {
        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
        bool result;
        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            // bhz supplies the upper bound for this layout, and bic is called when the request is
            // above it.
            if (bhz(self) < _Capacity)
            {
                bic();
            }
            else
            {
                *(int*)((long)self + 8) = (int)bie((std.jl*)((long)self + 4), _Capacity);
                *(int*)((long)self + 12) = *(int*)((long)self + 8);
                *(int*)((long)self + 16) = *(int*)((long)self + 8) + (int)_Capacity * 24;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Teardown for the 24-byte layout, in the same order as bar: crn on the base, bia over the
    /// used elements, bid to return the storage, then zero the pointers.
    /// </summary>
    internal static unsafe void baz(std.gu* self)
    {
        if (*(int*)((long)self + 8) != 0)
        {
            crn((std._Container_base*)self);
            bia(self, (pribeniaNodalLoad*)*(int*)((long)self + 8), (pribeniaNodalLoad*)*(int*)((long)self + 12));
            // The third argument is the capacity (end minus first, divided by 24), not the used
            // count.
            bid((std.jl*)((long)self + 4), (pribeniaNodalLoad*)*(int*)((long)self + 8), (uint)((*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 24));
        }

        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
    }

    /// <summary>
    /// Fills _Count consecutive 24-byte slots starting at _Ptr from _Val through bsi, using the
    /// container's allocator, and returns the address just past the filled block.
    /// </summary>
    internal static unsafe pribeniaNodalLoad* bba(std.gu* self, pribeniaNodalLoad* _Ptr, uint _Count, pribeniaNodalLoad* _Val)
    {
        bsi(_Ptr, _Count, _Val, (std.jl*)((long)self + 4));
        // For example, _Ptr at 0x3000 with _Count 3 returns 0x3000 + 72 = 0x3048. A _Count of 0
        // returns _Ptr unchanged.
        return (pribeniaNodalLoad*)((long)_Ptr + (int)(_Count * 24U));
    }

    /// <summary>
    /// Returns the std.jl allocator it is given, unchanged.
    /// </summary>
    internal static unsafe std.jl* bbd(std.jl* self)
    {
        return self;
    }

    /// <summary>
    /// Assignment-style overload that discards other and returns self.
    /// </summary>
    [SpecialName]
    internal static unsafe std.jl* bbd(std.jl* self, std.jl* other)
    {
        return self;
    }

    /// <summary>
    /// Capacity query for 40-byte elements, using offsets 8 and 16. An unallocated container
    /// reports 0.
    /// </summary>
    internal static unsafe uint bbe(std.gv* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 40;
        }

        return (uint)count;
    }

    /// <summary>
    /// Used-element count for 40-byte elements, using offsets 8 and 12. For example, 200 bytes in
    /// use is 5 elements.
    /// </summary>
    internal static unsafe uint bbg(std.gv* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((long)self + 12) - *(int*)((long)self + 8)) / 40;
        }

        return (uint)count;
    }

    /// <summary>
    /// Empties the container, then reserves _Capacity 40-byte slots. A request for 3 sets end 120
    /// bytes past first, leaves last equal to first, and returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bbi(std.gv* self, uint _Capacity)
    {
        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
        bool result;
        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            // If big reports less room than requested, bij is called and the pointers stay zero.
            if (big(self) < _Capacity)
            {
                bij();
            }
            else
            {
                *(int*)((long)self + 8) = (int)bil((std.jp*)((long)self + 4), _Capacity);
                *(int*)((long)self + 12) = *(int*)((long)self + 8);
                *(int*)((long)self + 16) = *(int*)((long)self + 8) + (int)_Capacity * 40;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Teardown for 40-byte elements: crn, then bih on [first, last), then bik with the full
    /// capacity count, and finally all three pointers are cleared.
    /// </summary>
    internal static unsafe void bbj(std.gv* self)
    {
        if (*(int*)((long)self + 8) != 0)
        {
            crn((std._Container_base*)self);
            bih(self, (pribeniaPointLoad*)*(int*)((long)self + 8), (pribeniaPointLoad*)*(int*)((long)self + 12));
            bik((std.jp*)((long)self + 4), (pribeniaPointLoad*)*(int*)((long)self + 8), (uint)((*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 40));
        }

        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
    }

    /// <summary>
    /// Fills _Count 40-byte slots from _Val using bsj and returns the next free address, _Ptr +
    /// _Count * 40.
    /// </summary>
    internal static unsafe pribeniaPointLoad* bbk(std.gv* self, pribeniaPointLoad* _Ptr, uint _Count, pribeniaPointLoad* _Val)
    {
        bsj(_Ptr, _Count, _Val, (std.jp*)((long)self + 4));
        // For example, _Count 2 advances the returned pointer 80 bytes past _Ptr.
        return (pribeniaPointLoad*)((long)_Ptr + (int)(_Count * 40U));
    }

    /// <summary>
    /// Assignment helper for std.jp that returns self and leaves it untouched.
    /// </summary>
    [SpecialName]
    internal static unsafe std.jp* bbn(std.jp* self, std.jp* other)
    {
        return self;
    }

    /// <summary>
    /// Capacity of the 56-byte layout: (end − first) / 56, or 0 when first is zero.
    /// </summary>
    internal static unsafe uint bbo(std.gw* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 56;
        }

        return (uint)count;
    }

    /// <summary>
    /// Used count of the 56-byte layout: (last − first) / 56. For example, 168 bytes gives 3.
    /// </summary>
    internal static unsafe uint bbq(std.gw* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((long)self + 12) - *(int*)((long)self + 8)) / 56;
        }

        return (uint)count;
    }

    /// <summary>
    /// Reserve routine for 56-byte elements. It zeroes the pointers, returns false for a zero
    /// request, and otherwise sets first from bis and end to first + _Capacity * 56.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bbs(std.gw* self, uint _Capacity)
    {
        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
        bool result;
        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            // bin is the limit check for this layout, and biq is called when the request is above
            // it.
            if (bin(self) < _Capacity)
            {
                biq();
            }
            else
            {
                *(int*)((long)self + 8) = (int)bis((std.jt*)((long)self + 4), _Capacity);
                *(int*)((long)self + 12) = *(int*)((long)self + 8);
                *(int*)((long)self + 16) = *(int*)((long)self + 8) + (int)_Capacity * 56;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Releases 56-byte element storage in the same order as the other teardowns, then resets the
    /// pointers so the container reports size 0.
    /// </summary>
    internal static unsafe void bbt(std.gw* self)
    {
        if (*(int*)((long)self + 8) != 0)
        {
            crn((std._Container_base*)self);
            bio(self, (pribeniaLineLoad*)*(int*)((long)self + 8), (pribeniaLineLoad*)*(int*)((long)self + 12));
            bir((std.jt*)((long)self + 4), (pribeniaLineLoad*)*(int*)((long)self + 8), (uint)((*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 56));
        }

        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
    }

    /// <summary>
    /// Copies _Val into _Count consecutive 56-byte slots through bsk and returns _Ptr advanced by
    /// _Count * 56 bytes.
    /// </summary>
    internal static unsafe pribeniaLineLoad* bbu(std.gw* self, pribeniaLineLoad* _Ptr, uint _Count, pribeniaLineLoad* _Val)
    {
        bsk(_Ptr, _Count, _Val, (std.jt*)((long)self + 4));
        // The byte offset is computed in unsigned arithmetic and then cast to int before it is
        // added to the address.
        return (pribeniaLineLoad*)((long)_Ptr + (int)(_Count * 56U));
    }

    /// <summary>
    /// Assignment helper for std.jt that ignores other and returns self.
    /// </summary>
    [SpecialName]
    internal static unsafe std.jt* bbx(std.jt* self, std.jt* other)
    {
        return self;
    }

    /// <summary>
    /// Capacity in 24-byte slots for std.gx, the same formula as bau but for a different container
    /// type.
    /// </summary>
    internal static unsafe uint bby(std.gx* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 24;
        }

        return (uint)count;
    }

    /// <summary>
    /// Used count in 24-byte elements for std.gx, read from offsets 8 and 12.
    /// </summary>
    internal static unsafe uint bca(std.gx* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((long)self + 12) - *(int*)((long)self + 8)) / 24;
        }

        return (uint)count;
    }

    /// <summary>
    /// Empties std.gx and reserves _Capacity 24-byte slots. It returns false only for a zero
    /// request.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bcc(std.gx* self, uint _Capacity)
    {
        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
        bool result;
        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            // biu bounds the request, and bix is called when it is exceeded.
            if (biu(self) < _Capacity)
            {
                bix();
            }
            else
            {
                *(int*)((long)self + 8) = (int)biz((std.jx*)((long)self + 4), _Capacity);
                *(int*)((long)self + 12) = *(int*)((long)self + 8);
                *(int*)((long)self + 16) = *(int*)((long)self + 8) + (int)_Capacity * 24;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Teardown for std.gx: crn, then biv over used elements, then biy with the capacity count, and
    /// then zeroing.
    /// </summary>
    internal static unsafe void bcd(std.gx* self)
    {
        if (*(int*)((long)self + 8) != 0)
        {
            crn((std._Container_base*)self);
            biv(self, (pribeniaShellLoad*)*(int*)((long)self + 8), (pribeniaShellLoad*)*(int*)((long)self + 12));
            biy((std.jx*)((long)self + 4), (pribeniaShellLoad*)*(int*)((long)self + 8), (uint)((*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 24));
        }

        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
    }

    /// <summary>
    /// Fills _Count 24-byte slots using bsl and returns the address after them. For example, 4
    /// slots advance 96 bytes.
    /// </summary>
    internal static unsafe pribeniaShellLoad* bce(std.gx* self, pribeniaShellLoad* _Ptr, uint _Count, pribeniaShellLoad* _Val)
    {
        bsl(_Ptr, _Count, _Val, (std.jx*)((long)self + 4));
        return (pribeniaShellLoad*)((long)_Ptr + (int)(_Count * 24U));
    }

    /// <summary>
    /// Returns self for std.jx assignment and ignores other.
    /// </summary>
    [SpecialName]
    internal static unsafe std.jx* bch(std.jx* self, std.jx* other)
    {
        return self;
    }

    /// <summary>
    /// Capacity for 48-byte elements. For example, end 480 bytes past first gives 10.
    /// </summary>
    internal static unsafe uint bci(std.gy* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 48;
        }

        return (uint)count;
    }

    /// <summary>
    /// Used count for 48-byte elements, from the first-to-last distance.
    /// </summary>
    internal static unsafe uint bck(std.gy* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((long)self + 12) - *(int*)((long)self + 8)) / 48;
        }

        return (uint)count;
    }

    /// <summary>
    /// Reserve routine for the 48-byte layout. bjg supplies the block, and end is set to first +
    /// _Capacity * 48.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bcm(std.gy* self, uint _Capacity)
    {
        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
        bool result;
        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            // bjb is the size limit here, and bje is called when the request exceeds it.
            if (bjb(self) < _Capacity)
            {
                bje();
            }
            else
            {
                *(int*)((long)self + 8) = (int)bjg((std.kb*)((long)self + 4), _Capacity);
                *(int*)((long)self + 12) = *(int*)((long)self + 8);
                *(int*)((long)self + 16) = *(int*)((long)self + 8) + (int)_Capacity * 48;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Teardown for 48-byte elements: crn, then bjc on [first, last), then bjf with the capacity,
    /// and then the pointers are cleared.
    /// </summary>
    internal static unsafe void bcn(std.gy* self)
    {
        if (*(int*)((long)self + 8) != 0)
        {
            crn((std._Container_base*)self);
            bjc(self, (pribeniaAreaload*)*(int*)((long)self + 8), (pribeniaAreaload*)*(int*)((long)self + 12));
            bjf((std.kb*)((long)self + 4), (pribeniaAreaload*)*(int*)((long)self + 8), (uint)((*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 48));
        }

        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
    }

    /// <summary>
    /// Fills _Count 48-byte slots with _Val through bsm and returns the end of the filled run.
    /// </summary>
    internal static unsafe pribeniaAreaload* bco(std.gy* self, pribeniaAreaload* _Ptr, uint _Count, pribeniaAreaload* _Val)
    {
        bsm(_Ptr, _Count, _Val, (std.kb*)((long)self + 4));
        return (pribeniaAreaload*)((long)_Ptr + (int)(_Count * 48U));
    }

    /// <summary>
    /// Assignment helper for std.kb that keeps self as it is.
    /// </summary>
    [SpecialName]
    internal static unsafe std.kb* bcr(std.kb* self, std.kb* other)
    {
        return self;
    }

    /// <summary>
    /// This and the following helpers through bcz all share one shape: they take an allocator of
    /// the named type plus another, ignore the other, and return the first unchanged.
    /// </summary>
    [SpecialName]
    internal static unsafe std.kf* bcs(std.kf* self, std.kf* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.ki* bct(std.ki* self, std.ki* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.kl* bcu(std.kl* self, std.kl* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.kp* bcv(std.kp* self, std.kp* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.kt* bcw(std.kt* self, std.kt* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.kx* bcx(std.kx* self, std.kx* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.lb* bcy(std.lb* self, std.lb* other)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.lf* bcz(std.lf* self, std.lf* other)
    {
        return self;
    }

    /// <summary>
    /// Assigns one ATL string to another by reading the source's data block with bji, passing it
    /// through bjj, and attaching the result to self with bjh. It returns self so assignments can
    /// be chained.
    /// </summary>
    [SpecialName]
    internal static unsafe ATL.ie* bdb(ATL.ie* self, ATL.ie* strSrc)
    {
        ATL.CStringData* data;
        // The source's data must be fetched first, because bjj works on that block rather than on
        // the string object.
        ATL.CStringData* sourceData = bji(strSrc);
        data = bjj(sourceData);
        // The block attached here is whatever bjj returned, which need not be the same pointer as
        // sourceData.
        bjh(self, data);
        return self;
    }

    /// <summary>
    /// Reads self's data block with bji and passes it to aqd. This is the counterpart to attaching
    /// data in bdb.
    /// </summary>
    internal static unsafe void bdc(ATL.ie* self)
    {
        ATL.CStringData* data = bji(self);
        aqd(data);
    }

    /// <summary>
    /// Capacity in 320-byte elements, for example 960 bytes of storage gives 3. It returns 0 when
    /// nothing is allocated.
    /// </summary>
    internal static unsafe uint bdd(std.ig* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 320;
        }

        return (uint)count;
    }

    /// <summary>
    /// Reserve routine for 320-byte elements. It resets to empty, then either calls bjo when bjl is
    /// below _Capacity, or allocates through bjq and sets end to first + _Capacity * 320.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bdg(std.ig* self, uint _Capacity)
    {
        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
        bool result;
        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            if (bjl(self) < _Capacity)
            {
                bjo();
            }
            else
            {
                *(int*)((long)self + 8) = (int)bjq((std.lj*)((long)self + 4), _Capacity);
                *(int*)((long)self + 12) = *(int*)((long)self + 8);
                *(int*)((long)self + 16) = *(int*)((long)self + 8) + (int)_Capacity * 320;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Teardown for 320-byte elements: crn, then bjm over the used range, then bjp with the full
    /// capacity, and then all pointers are zeroed.
    /// </summary>
    internal static unsafe void bdh(std.ig* self)
    {
        if (*(int*)((long)self + 8) != 0)
        {
            crn((std._Container_base*)self);
            bjm(self, (pribeniaMaterial*)*(int*)((long)self + 8), (pribeniaMaterial*)*(int*)((long)self + 12));
            bjp((std.lj*)((long)self + 4), (pribeniaMaterial*)*(int*)((long)self + 8), (uint)((*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 320));
        }

        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
    }

    /// <summary>
    /// Fills _Count 320-byte slots via bsn and returns _Ptr + _Count * 320. For example, 2 slots
    /// advance 640 bytes.
    /// </summary>
    internal static unsafe pribeniaMaterial* bdi(std.ig* self, pribeniaMaterial* _Ptr, uint _Count, pribeniaMaterial* _Val)
    {
        bsn(_Ptr, _Count, _Val, (std.lj*)((long)self + 4));
        return (pribeniaMaterial*)((long)_Ptr + (int)(_Count * 320U));
    }

    /// <summary>
    /// Returns the std.lj allocator passed in.
    /// </summary>
    internal static unsafe std.lj* bdl(std.lj* self)
    {
        return self;
    }

    /// <summary>
    /// Assignment overload for std.lj that ignores other.
    /// </summary>
    [SpecialName]
    internal static unsafe std.lj* bdl(std.lj* self, std.lj* other)
    {
        return self;
    }

    /// <summary>
    /// Capacity in 352-byte elements: (end − first) / 352. For example, 1056 bytes is 3 slots.
    /// </summary>
    internal static unsafe uint bdm(std.ih* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 352;
        }

        return (uint)count;
    }

    /// <summary>
    /// Reserve routine for 352-byte elements, with bjs as the limit check, bjv on overflow, and bjx
    /// as the source of the block.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bdp(std.ih* self, uint _Capacity)
    {
        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
        bool result;
        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            if (bjs(self) < _Capacity)
            {
                bjv();
            }
            else
            {
                *(int*)((long)self + 8) = (int)bjx((std.ln*)((long)self + 4), _Capacity);
                *(int*)((long)self + 12) = *(int*)((long)self + 8);
                *(int*)((long)self + 16) = *(int*)((long)self + 8) + (int)_Capacity * 352;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Teardown for 352-byte elements in the usual order (crn, then bjt, then bjw), followed by
    /// zeroing the pointers.
    /// </summary>
    internal static unsafe void bdq(std.ih* self)
    {
        if (*(int*)((long)self + 8) != 0)
        {
            crn((std._Container_base*)self);
            bjt(self, (pribeniaSection*)*(int*)((long)self + 8), (pribeniaSection*)*(int*)((long)self + 12));
            bjw((std.ln*)((long)self + 4), (pribeniaSection*)*(int*)((long)self + 8), (uint)((*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 352));
        }

        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
    }

    /// <summary>
    /// Fills _Count 352-byte slots via bso and returns the first address after them.
    /// </summary>
    internal static unsafe pribeniaSection* bdr(std.ih* self, pribeniaSection* _Ptr, uint _Count, pribeniaSection* _Val)
    {
        bso(_Ptr, _Count, _Val, (std.ln*)((long)self + 4));
        return (pribeniaSection*)((long)_Ptr + (int)(_Count * 352U));
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal static unsafe std.ln* bdu(std.ln* self)
    {
        return self;
    }

    /// <summary>
    /// Assignment overload for std.ln that ignores other.
    /// </summary>
    [SpecialName]
    internal static unsafe std.ln* bdu(std.ln* self, std.ln* other)
    {
        return self;
    }

    /// <summary>
    /// Capacity in 272-byte elements. For example, 544 bytes gives 2 slots.
    /// </summary>
    internal static unsafe uint bdv(std.ii* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 272;
        }

        return (uint)count;
    }

    /// <summary>
    /// Reserve routine for 272-byte elements. A zero request returns false with all pointers zero,
    /// and otherwise bke supplies first and end is set _Capacity * 272 bytes beyond it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bdy(std.ii* self, uint _Capacity)
    {
        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
        bool result;
        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            // bjz bounds the request, and bkc is called when it is exceeded.
            if (bjz(self) < _Capacity)
            {
                bkc();
            }
            else
            {
                *(int*)((long)self + 8) = (int)bke((std.ls*)((long)self + 4), _Capacity);
                *(int*)((long)self + 12) = *(int*)((long)self + 8);
                *(int*)((long)self + 16) = *(int*)((long)self + 8) + (int)_Capacity * 272;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Releases 272-byte element storage with bka over the used elements and bkd over the full
    /// block, after crn, then zeroes the pointers.
    /// </summary>
    internal static unsafe void bdz(std.ii* self)
    {
        if (*(int*)((long)self + 8) != 0)
        {
            crn((std._Container_base*)self);
            bka(self, (pribeniaThickness*)*(int*)((long)self + 8), (pribeniaThickness*)*(int*)((long)self + 12));
            bkd((std.ls*)((long)self + 4), (pribeniaThickness*)*(int*)((long)self + 8), (uint)((*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 272));
        }

        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
    }

    /// <summary>
    /// Fills _Count 272-byte slots via bsp and returns _Ptr advanced by _Count * 272.
    /// </summary>
    internal static unsafe pribeniaThickness* bea(std.ii* self, pribeniaThickness* _Ptr, uint _Count, pribeniaThickness* _Val)
    {
        bsp(_Ptr, _Count, _Val, (std.ls*)((long)self + 4));
        return (pribeniaThickness*)((long)_Ptr + (int)(_Count * 272U));
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal static unsafe std.ls* bed(std.ls* self)
    {
        return self;
    }

    /// <summary>
    /// Assignment overload for std.ls that ignores other.
    /// </summary>
    [SpecialName]
    internal static unsafe std.ls* bed(std.ls* self, std.ls* other)
    {
        return self;
    }

    /// <summary>
    /// Capacity in 72-byte elements. For example, 360 bytes of storage is 5 slots.
    /// </summary>
    internal static unsafe uint bee(std.ij* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 72;
        }

        return (uint)count;
    }

    /// <summary>
    /// Reserve routine for 72-byte elements, using bkg as the limit, bkj on overflow, and bkl to
    /// allocate.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool beh(std.ij* self, uint _Capacity)
    {
        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
        bool result;
        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            if (bkg(self) < _Capacity)
            {
                bkj();
            }
            else
            {
                *(int*)((long)self + 8) = (int)bkl((std.lw*)((long)self + 4), _Capacity);
                *(int*)((long)self + 12) = *(int*)((long)self + 8);
                *(int*)((long)self + 16) = *(int*)((long)self + 8) + (int)_Capacity * 72;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Teardown for 72-byte elements: crn, then bkh on used elements, then bkk with the capacity,
    /// then the pointers are reset to zero.
    /// </summary>
    internal static unsafe void bei(std.ij* self)
    {
        if (*(int*)((long)self + 8) != 0)
        {
            crn((std._Container_base*)self);
            bkh(self, (pribeniaSupport*)*(int*)((long)self + 8), (pribeniaSupport*)*(int*)((long)self + 12));
            bkk((std.lw*)((long)self + 4), (pribeniaSupport*)*(int*)((long)self + 8), (uint)((*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 72));
        }

        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
    }

    /// <summary>
    /// Fills _Count 72-byte slots via bsq and returns the next free address. For example, 3 slots
    /// advance 216 bytes.
    /// </summary>
    internal static unsafe pribeniaSupport* bej(std.ij* self, pribeniaSupport* _Ptr, uint _Count, pribeniaSupport* _Val)
    {
        bsq(_Ptr, _Count, _Val, (std.lw*)((long)self + 4));
        return (pribeniaSupport*)((long)_Ptr + (int)(_Count * 72U));
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal static unsafe std.lw* bem(std.lw* self)
    {
        return self;
    }

    /// <summary>
    /// Assignment overload for std.lw that ignores other.
    /// </summary>
    [SpecialName]
    internal static unsafe std.lw* bem(std.lw* self, std.lw* other)
    {
        return self;
    }

    /// <summary>
    /// Capacity in 80-byte elements, for example 400 bytes is 5 slots.
    /// </summary>
    internal static unsafe uint ben(std.ik* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 80;
        }

        return (uint)count;
    }

    /// <summary>
    /// Reserve routine for 80-byte elements, with bkn as the limit, bkq on overflow, and bks as the
    /// source of storage.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool beq(std.ik* self, uint _Capacity)
    {
        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
        bool result;
        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            if (bkn(self) < _Capacity)
            {
                bkq();
            }
            else
            {
                *(int*)((long)self + 8) = (int)bks((std.ma*)((long)self + 4), _Capacity);
                *(int*)((long)self + 12) = *(int*)((long)self + 8);
                *(int*)((long)self + 16) = *(int*)((long)self + 8) + (int)_Capacity * 80;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Teardown for 80-byte elements, in the order crn, then bko, then bkr, then pointer reset.
    /// </summary>
    internal static unsafe void ber(std.ik* self)
    {
        if (*(int*)((long)self + 8) != 0)
        {
            crn((std._Container_base*)self);
            bko(self, (pribeniaSpring*)*(int*)((long)self + 8), (pribeniaSpring*)*(int*)((long)self + 12));
            bkr((std.ma*)((long)self + 4), (pribeniaSpring*)*(int*)((long)self + 8), (uint)((*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 80));
        }

        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
    }

    /// <summary>
    /// Fills _Count 80-byte slots via bsr and returns _Ptr + _Count * 80.
    /// </summary>
    internal static unsafe pribeniaSpring* bes(std.ik* self, pribeniaSpring* _Ptr, uint _Count, pribeniaSpring* _Val)
    {
        bsr(_Ptr, _Count, _Val, (std.ma*)((long)self + 4));
        return (pribeniaSpring*)((long)_Ptr + (int)(_Count * 80U));
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal static unsafe std.ma* bev(std.ma* self)
    {
        return self;
    }

    /// <summary>
    /// Assignment overload for std.ma that ignores other.
    /// </summary>
    [SpecialName]
    internal static unsafe std.ma* bev(std.ma* self, std.ma* other)
    {
        return self;
    }

    /// <summary>
    /// Capacity in 136-byte elements. For example, 408 bytes gives 3 slots.
    /// </summary>
    internal static unsafe uint bew(std.il* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 136;
        }

        return (uint)count;
    }

    /// <summary>
    /// Reserve routine for 136-byte elements, using bku as the limit, bkx on overflow, and bkz to
    /// allocate. On success end is set _Capacity * 136 bytes past first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bez(std.il* self, uint _Capacity)
    {
        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
        bool result;
        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            if (bku(self) < _Capacity)
            {
                bkx();
            }
            else
            {
                *(int*)((long)self + 8) = (int)bkz((std.me*)((long)self + 4), _Capacity);
                *(int*)((long)self + 12) = *(int*)((long)self + 8);
                *(int*)((long)self + 16) = *(int*)((long)self + 8) + (int)_Capacity * 136;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Teardown for 136-byte elements: crn, then bkv on [first, last), then bky with the capacity,
    /// then the three pointers are zeroed.
    /// </summary>
    internal static unsafe void bfa(std.il* self)
    {
        if (*(int*)((long)self + 8) != 0)
        {
            crn((std._Container_base*)self);
            bkv(self, (pribeniaRelease*)*(int*)((long)self + 8), (pribeniaRelease*)*(int*)((long)self + 12));
            bky((std.me*)((long)self + 4), (pribeniaRelease*)*(int*)((long)self + 8), (uint)((*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 136));
        }

        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
    }

    /// <summary>
    /// Fills _Count 136-byte slots via bss and returns the address past the last filled slot.
    /// </summary>
    internal static unsafe pribeniaRelease* bfb(std.il* self, pribeniaRelease* _Ptr, uint _Count, pribeniaRelease* _Val)
    {
        bss(_Ptr, _Count, _Val, (std.me*)((long)self + 4));
        return (pribeniaRelease*)((long)_Ptr + (int)(_Count * 136U));
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal static unsafe std.me* bfe(std.me* self)
    {
        return self;
    }

    /// <summary>
    /// Assignment overload for std.me that ignores other.
    /// </summary>
    [SpecialName]
    internal static unsafe std.me* bfe(std.me* self, std.me* other)
    {
        return self;
    }

    /// <summary>
    /// Capacity in 40-byte elements for std.im. For example, 240 bytes is 6 slots.
    /// </summary>
    internal static unsafe uint bff(std.im* self)
    {
        int count;
        if (*(int*)((long)self + 8) == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 40;
        }

        return (uint)count;
    }

    /// <summary>
    /// Reserve routine for std.im with 40-byte elements, using blb as the limit, ble on overflow,
    /// and blg to allocate.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bfi(std.im* self, uint _Capacity)
    {
        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
        bool result;
        if (_Capacity == 0U)
        {
            result = false;
        }
        else
        {
            if (blb(self) < _Capacity)
            {
                ble();
            }
            else
            {
                *(int*)((long)self + 8) = (int)blg((std.mi*)((long)self + 4), _Capacity);
                *(int*)((long)self + 12) = *(int*)((long)self + 8);
                *(int*)((long)self + 16) = *(int*)((long)self + 8) + (int)_Capacity * 40;
            }

            result = true;
        }

        return result;
    }

    /// <summary>
    /// Teardown for std.im: crn, then blc on used elements, then blf with the full capacity, and
    /// finally the pointers are cleared so the container reads as empty.
    /// </summary>
    internal static unsafe void bfj(std.im* self)
    {
        if (*(int*)((long)self + 8) != 0)
        {
            crn((std._Container_base*)self);
            blc(self, (pribeniaNode*)*(int*)((long)self + 8), (pribeniaNode*)*(int*)((long)self + 12));
            blf((std.mi*)((long)self + 4), (pribeniaNode*)*(int*)((long)self + 8), (uint)((*(int*)((long)self + 16) - *(int*)((long)self + 8)) / 40));
        }

        *(int*)((long)self + 8) = 0;
        *(int*)((long)self + 12) = 0;
        *(int*)((long)self + 16) = 0;
    }

    /// <summary>
    /// Fills _Count 40-byte slots via bst and returns _Ptr + _Count * 40. A count of 0 returns
    /// _Ptr.
    /// </summary>
    internal static unsafe pribeniaNode* bfk(std.im* self, pribeniaNode* _Ptr, uint _Count, pribeniaNode* _Val)
    {
        bst(_Ptr, _Count, _Val, (std.mi*)((long)self + 4));
        return (pribeniaNode*)((long)_Ptr + (int)(_Count * 40U));
    }

    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal static unsafe std.mi* bfn(std.mi* self)
    {
        return self;
    }

    /// <summary>
    /// Assignment overload for std.mi that ignores other and returns self.
    /// </summary>
    [SpecialName]
    internal static unsafe std.mi* bfn(std.mi* self, std.mi* other)
    {
        return self;
    }
}
