/*
 * Manages raw native container records through pointer arithmetic, with each pointer held as a
 * 32-bit int. Each record has a base at offset 0, which is passed to crn, and an allocator view at
 * byte 4. It also has three words at int indexes 2, 3 and 4, holding the start of storage, the end
 * of live elements and the end of storage. For six element types (72, 64, 48, 520, 304 and 100
 * bytes), the methods here report capacity or size, claim a buffer, release it and fill slots, and
 * they rely on per-type helpers further down for the maximum count, destruction, freeing and
 * allocation. Smaller groups return the header behind a CString pointer, compare iterator records,
 * and set up iterators over a container.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

partial class Module1
{
    /*
		pribeniaBeam
	*/

    internal static unsafe uint bfo(std.io* h)
    {
        // A zero start word means no buffer is held, so capacity is reported as 0 instead of being
        // computed from empty fields.
        if (*((int*)h + 2) == 0)
        {
            return 0;
        }
        // Capacity is the distance from the start word to the end-of-storage word divided by the
        // 72-byte element size: start 0x1000 and end 0x1000+720 give 10.
        return (uint)((*((int*)h + 4) - *((int*)h + 2)) / 72);
    }

    /// <summary>
    /// Claims storage for _Capacity elements of 72 bytes. All three words are cleared first, so
    /// every exit leaves the record in a known state. Any buffer they held is overwritten without
    /// being freed, so this is meant for a record that is new or has just been released by bfs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bfr(std.io* h, uint _Capacity)
    {
        *((int*)h + 2) = 0;
        *((int*)h + 3) = 0;
        *((int*)h + 4) = 0;
        // A zero request returns false with the record left empty.
        if (_Capacity == 0)
        {
            return false;
        }

        // bli gives the largest count the allocator view allows. A larger request calls bll and
        // sets up no storage. Otherwise bln allocates, the start and live-end words both take the
        // new address (size 0), and the end word becomes start + _Capacity*72. For example, 4
        // elements at address A give end A+288.
        if (bli(h) < _Capacity)
        {
            bll();
        }
        else
        {
            *((int*)h + 2) = (int)bln((std.mm*)((byte*)h + 4), _Capacity);
            *((int*)h + 3) = *((int*)h + 2);
            *((int*)h + 4) = *((int*)h + 2) + (int)_Capacity * 72;
        }
        return true;
    }

    /// <summary>
    /// Releases the buffer and returns the record to all zeros. The order is crn on the base, then
    /// destruction of the live elements, then freeing of the storage.
    /// </summary>
    internal static unsafe void bfs(std.io* h)
    {
        // With no buffer, nothing is destroyed or freed and only the zeroing runs.
        if (*((int*)h + 2) != 0)
        {
            crn((std._Container_base*)h);
            // Only elements from the start word up to the live-end word are destroyed. Slots
            // between that word and the end of storage were never filled.
            blj(h, (pribeniaBeam*)(*((int*)h + 2)), (pribeniaBeam*)(*((int*)h + 3)));
            // The count passed to blm is the capacity, (end − start)/72, and not the live size.
            blm((std.mm*)((byte*)h + 4), (pribeniaBeam*)(*((int*)h + 2)), (uint)((*((int*)h + 4) - *((int*)h + 2)) / 72));
        }
        *((int*)h + 2) = 0;
        *((int*)h + 3) = 0;
        *((int*)h + 4) = 0;
    }

    /// <summary>
    /// bsu writes _Count copies of *_Val starting at _Ptr, using the allocator view at byte 4. The
    /// return value is the slot just past the last copy: a count of 3 gives _Ptr + 216 bytes, and a
    /// count of 0 returns _Ptr.
    /// </summary>
    internal static unsafe pribeniaBeam* bft(std.io* h, pribeniaBeam* _Ptr, uint _Count, pribeniaBeam* _Val)
    {
        bsu(_Ptr, _Count, _Val, (std.mm*)((byte*)h + 4));
        return (pribeniaBeam*)((byte*)_Ptr + _Count * 72);
    }

    /// <summary>
    /// Returns the same allocator view it was given.
    /// </summary>
    internal static unsafe std.mm* bfw(std.mm* h)
    {
        return h;
    }

    /// <summary>
    /// This overload ignores s and returns h unchanged.
    /// </summary>
    [SpecialName]
    internal static unsafe std.mm* bfw(std.mm* h, std.mm* s)
    {
		return h;
    }

    /*
		pribeniaShell4
	*/

    internal static unsafe uint bfx(std.ip* h)
    {
        if (*((int*)h + 2) == 0)
        {
            return 0;
        }
        // Shifting right by 6 divides by the 64-byte pribeniaShell4 size, so a span of 640 bytes
        // gives 10.
        return (uint)((*((int*)h + 4) - *((int*)h + 2)) >> 6);
    }

    /// <summary>
    /// Works like bfr with a 64-byte stride. blp supplies the maximum count, bls runs when the
    /// request is too large, and blu allocates, so the end word is start + _Capacity*64.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bga(std.ip* h, uint _Capacity)
    {
        *((int*)h + 2) = 0;
        *((int*)h + 3) = 0;
        *((int*)h + 4) = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        if (blp(h) < _Capacity)
        {
            bls();
        }
        else
        {
            *((int*)h + 2) = (int)blu((std.mq*)((byte*)h + 4), _Capacity);
            *((int*)h + 3) = *((int*)h + 2);
            *((int*)h + 4) = *((int*)h + 2) + (int)_Capacity * 64;
        }
        return true;
    }

    /// <summary>
    /// Mirrors bfs. It calls crn on the base, blq destroys the live range, and blt receives the
    /// capacity count computed with the same shift by 6.
    /// </summary>
    internal static unsafe void bgb(std.ip* h)
    {
        if (*((int*)h + 2) != 0)
        {
            crn((std._Container_base*)h);
            blq(h, (pribeniaShell4*)(*((int*)h + 2)), (pribeniaShell4*)(*((int*)h + 3)));
            blt((std.mq*)((byte*)h + 4), (pribeniaShell4*)(*((int*)h + 2)), (uint)((*((int*)h + 4) - *((int*)h + 2)) >> 6));
        }
        *((int*)h + 2) = 0;
        *((int*)h + 3) = 0;
        *((int*)h + 4) = 0;
    }

    /// <summary>
    /// bsv fills the slots, and the result moves _Ptr by _Count*64 bytes: 5 copies end at _Ptr +
    /// 320.
    /// </summary>
    internal static unsafe pribeniaShell4* bgc(std.ip* h, pribeniaShell4* _Ptr, uint _Count, pribeniaShell4* _Val)
    {
        bsv(_Ptr, _Count, _Val, (std.mq*)((byte*)h + 4));
        return (pribeniaShell4*)((byte*)_Ptr + _Count * 64);
    }

    internal static unsafe std.mq* bgf(std.mq* h)
    {
        return h;
    }

    [SpecialName]
    internal static unsafe std.mq* bgf(std.mq* h, std.mq* s)
    {
		return h;
    }

    /*
		pribeniaBrick
	*/

    internal static unsafe uint bgg(std.iq* h)
    {
        if (*((int*)h + 2) == 0)
        {
            return 0;
        }
        // Capacity in 48-byte pribeniaBrick slots: a span of 480 bytes gives 10.
        return (uint)((*((int*)h + 4) - *((int*)h + 2)) / 48);
    }

    /// <summary>
    /// Same claim sequence as bfr with a 48-byte stride, using blw for the limit, blz for an
    /// oversized request and bmb to allocate.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bgj(std.iq* h, uint _Capacity)
    {
        *((int*)h + 2) = 0;
        *((int*)h + 3) = 0;
        *((int*)h + 4) = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        if (blw(h) < _Capacity)
        {
            blz();
        }
        else
        {
            *((int*)h + 2) = (int)bmb((std.mu*)((byte*)h + 4), _Capacity);
            *((int*)h + 3) = *((int*)h + 2);
            *((int*)h + 4) = *((int*)h + 2) + (int)_Capacity * 48;
        }
        return true;
    }

    /// <summary>
    /// Same release order as bfs: crn, then blx over the live range, then bma with the capacity in
    /// 48-byte units.
    /// </summary>
    internal static unsafe void bgk(std.iq* h)
    {
        if (*((int*)h + 2) != 0)
        {
            crn((std._Container_base*)h);
            blx(h, (pribeniaBrick*)(*((int*)h + 2)), (pribeniaBrick*)(*((int*)h + 3)));
            bma((std.mu*)((byte*)h + 4), (pribeniaBrick*)(*((int*)h + 2)), (uint)((*((int*)h + 4) - *((int*)h + 2)) / 48));
        }
        *((int*)h + 2) = 0;
        *((int*)h + 3) = 0;
        *((int*)h + 4) = 0;
    }

    /// <summary>
    /// Returns the slot after the filled ones: 2 copies move _Ptr by 96 bytes.
    /// </summary>
    internal static unsafe pribeniaBrick* bgl(std.iq* h, pribeniaBrick* _Ptr, uint _Count, pribeniaBrick* _Val)
    {
        bsw(_Ptr, _Count, _Val, (std.mu*)((byte*)h + 4));
        return (pribeniaBrick*)((byte*)_Ptr + _Count * 48);
    }

    internal static unsafe std.mu* bgo(std.mu* h)
    {
        return h;
    }

    [SpecialName]
    internal static unsafe std.mu* bgo(std.mu* h, std.mu* s)
    {
		return h;
    }

    /*
		pribeniaLoadCase
	*/

    internal static unsafe uint bgp(std.ir* h)
    {
        if (*((int*)h + 2) == 0)
        {
            return 0;
        }
        // Capacity in 520-byte pribeniaLoadCase slots, measured to the end-of-storage word.
        return (uint)((*((int*)h + 4) - *((int*)h + 2)) / 520);
    }

    /// <summary>
    /// Size rather than capacity: it uses the live-end word at index 3. Start A and live end A+1560
    /// give 3 elements.
    /// </summary>
    internal static unsafe uint bgr(std.ir* h)
    {
        if (*((int*)h + 2) == 0)
        {
            return 0;
        }
        return (uint)((*((int*)h + 3) - *((int*)h + 2)) / 520);
    }

    /// <summary>
    /// Claims a buffer with a 520-byte stride. bmd is the limit check, bmg runs when the request is
    /// too large, and bmi allocates.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bgt(std.ir* h, uint _Capacity)
    {
        *((int*)h + 2) = 0;
        *((int*)h + 3) = 0;
        *((int*)h + 4) = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        if (bmd(h) < _Capacity)
        {
            bmg();
        }
        else
        {
            *((int*)h + 2) = (int)bmi((std.my*)((byte*)h + 4), _Capacity);
            *((int*)h + 3) = *((int*)h + 2);
            *((int*)h + 4) = *((int*)h + 2) + (int)_Capacity * 520;
        }
        return true;
    }

    /// <summary>
    /// Releases the buffer with crn, then bme over the live elements, then bmh, and clears the
    /// three words afterwards in every case.
    /// </summary>
    internal static unsafe void bgu(std.ir* h)
    {
        if (*((int*)h + 2) != 0)
        {
            crn((std._Container_base*)h);
            bme(h, (pribeniaLoadCase*)(*((int*)h + 2)), (pribeniaLoadCase*)(*((int*)h + 3)));
            bmh((std.my*)((byte*)h + 4), (pribeniaLoadCase*)(*((int*)h + 2)), (uint)((*((int*)h + 4) - *((int*)h + 2)) / 520));
        }
        *((int*)h + 2) = 0;
        *((int*)h + 3) = 0;
        *((int*)h + 4) = 0;
    }

    /// <summary>
    /// bsx fills the slots, and 2 copies advance the result by 1040 bytes.
    /// </summary>
    internal static unsafe pribeniaLoadCase* bgv(std.ir* h, pribeniaLoadCase* _Ptr, uint _Count, pribeniaLoadCase* _Val)
    {
        bsx(_Ptr, _Count, _Val, (std.my*)((byte*)h + 4));
        return (pribeniaLoadCase*)((byte*)_Ptr + _Count * 520);
    }

    internal static unsafe std.my* bgy(std.my* h)
    {
        return h;
    }

    [SpecialName]
    internal static unsafe std.my* bgy(std.my* h, std.my* s)
    {
		return h;
    }

    /*
		pribeniaLoadComb
	*/

    internal static unsafe uint bgz(std.it* h)
    {
        if (*((int*)h + 2) == 0)
        {
            return 0;
        }
        // Capacity in 304-byte pribeniaLoadComb slots.
        return (uint)((*((int*)h + 4) - *((int*)h + 2)) / 304);
    }

    /// <summary>
    /// Live size, measured from the start word to the live-end word: a span of 912 bytes gives 3.
    /// </summary>
    internal static unsafe uint bhb(std.it* h)
    {
        if (*((int*)h + 2) == 0)
        {
            return 0;
        }
        return (uint)((*((int*)h + 3) - *((int*)h + 2)) / 304);
    }

    /// <summary>
    /// Claims a buffer with a 304-byte stride, checked against bmk and allocated through bmp. On
    /// the oversized path the record stays empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bhd(std.it* h, uint _Capacity)
    {
        *((int*)h + 2) = 0;
        *((int*)h + 3) = 0;
        *((int*)h + 4) = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        if (bmk(h) < _Capacity)
        {
            bmn();
        }
        else
        {
            *((int*)h + 2) = (int)bmp((std.nc*)((byte*)h + 4), _Capacity);
            *((int*)h + 3) = *((int*)h + 2);
            *((int*)h + 4) = *((int*)h + 2) + (int)_Capacity * 304;
        }
        return true;
    }

    /// <summary>
    /// Release order is crn, then bml over the live range, then bmo with the capacity in 304-byte
    /// units.
    /// </summary>
    internal static unsafe void bhe(std.it* h)
    {
        if (*((int*)h + 2) != 0)
        {
            crn((std._Container_base*)h);
            bml(h, (pribeniaLoadComb*)(*((int*)h + 2)), (pribeniaLoadComb*)(*((int*)h + 3)));
            bmo((std.nc*)((byte*)h + 4), (pribeniaLoadComb*)(*((int*)h + 2)), (uint)((*((int*)h + 4) - *((int*)h + 2)) / 304));
        }
        *((int*)h + 2) = 0;
        *((int*)h + 3) = 0;
        *((int*)h + 4) = 0;
    }

    /// <summary>
    /// Filling 4 copies returns _Ptr + 1216 bytes.
    /// </summary>
    internal static unsafe pribeniaLoadComb* bhf(std.it* h, pribeniaLoadComb* _Ptr, uint _Count, pribeniaLoadComb* _Val)
    {
        bsy(_Ptr, _Count, _Val, (std.nc*)((byte*)h + 4));
        return (pribeniaLoadComb*)((byte*)_Ptr + _Count * 304);
    }

    internal static unsafe std.nc* bhi(std.nc* h)
    {
        return h;
    }

    [SpecialName]
    internal static unsafe std.nc* bhi(std.nc* h, std.nc* s)
    {
		return h;
    }

    /*
		pribeniaCaseLoad
	*/

    internal static unsafe uint bhj(std.iu* h)
    {
        if (*((int*)h + 2) == 0)
        {
            return 0;
        }
        // Capacity in 100-byte pribeniaCaseLoad slots. Plain division is used here because 100 is
        // not a power of two.
        return (uint)((*((int*)h + 4) - *((int*)h + 2)) / 100);
    }

    /// <summary>
    /// Live size, so a span of 300 bytes from the start word to the live-end word gives 3.
    /// </summary>
    internal static unsafe uint bhl(std.iu* h)
    {
        if (*((int*)h + 2) == 0)
        {
            return 0;
        }
        return (uint)((*((int*)h + 3) - *((int*)h + 2)) / 100);
    }

    /// <summary>
    /// Claims a buffer with a 100-byte stride, checked against bmr and allocated through bmw.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bhn(std.iu* h, uint _Capacity)
    {
        *((int*)h + 2) = 0;
        *((int*)h + 3) = 0;
        *((int*)h + 4) = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        if (bmr(h) < _Capacity)
        {
            bmu();
        }
        else
        {
            *((int*)h + 2) = (int)bmw((std.ng*)((byte*)h + 4), _Capacity);
            *((int*)h + 3) = *((int*)h + 2);
            *((int*)h + 4) = *((int*)h + 2) + (int)_Capacity * 100;
        }
        return true;
    }

    /// <summary>
    /// Releases the buffer in the same order as bfs, through bms and then bmv.
    /// </summary>
    internal static unsafe void bho(std.iu* h)
    {
        if (*((int*)h + 2) != 0)
        {
            crn((std._Container_base*)h);
            bms(h, (pribeniaCaseLoad*)(*((int*)h + 2)), (pribeniaCaseLoad*)(*((int*)h + 3)));
            bmv((std.ng*)((byte*)h + 4), (pribeniaCaseLoad*)(*((int*)h + 2)), (uint)((*((int*)h + 4) - *((int*)h + 2)) / 100));
        }
        *((int*)h + 2) = 0;
        *((int*)h + 3) = 0;
        *((int*)h + 4) = 0;
    }

    /// <summary>
    /// Returns the slot after the filled ones: 3 copies move _Ptr by 300 bytes.
    /// </summary>
    internal static unsafe pribeniaCaseLoad* bhp(std.iu* h, pribeniaCaseLoad* _Ptr, uint _Count, pribeniaCaseLoad* _Val)
    {
        bsz(_Ptr, _Count, _Val, (std.ng*)((byte*)h + 4));
        return (pribeniaCaseLoad*)((byte*)_Ptr + _Count * 100);
    }

    internal static unsafe std.ng* bhs(std.ng* h)
    {
        return h;
    }

    [SpecialName]
    internal static unsafe std.ng* bhs(std.ng* h, std.ng* s)
    {
		return h;
    }

    /*
        std::vector<pribeniaLoadCombItem>
    */

    internal static unsafe uint bht(std.gt* h)
    {
        // The maximum element count comes from bok applied to the allocator view at byte 4 of the
        // record.
        return bok((std.jh*)((byte*)h + 4));
    }

    /// <summary>
    /// bta receives the range and the allocator view and destroys the elements from _First up to,
    /// but not including, _Last.
    /// </summary>
    internal static unsafe void bhu(std.gt* h, pribeniaLoadCombItem* _First, pribeniaLoadCombItem* _Last)
    {
        bta(_First, _Last, ((std.jh*)((byte*)h + 4)));
    }

    /// <summary>
    /// Freeing deletes _Ptr alone. Neither h nor _Count is read, so the count that callers compute
    /// does not change what is released.
    /// </summary>
    internal static unsafe void bhw(std.jh* h, pribeniaLoadCombItem* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Allocation passes _Count and a second argument of 0 to btb and returns its pointer
    /// unchanged.
    /// </summary>
    internal static unsafe pribeniaLoadCombItem* bhx(std.jh* h, uint _Count)
    {
        return btb(_Count, 0);
    }

    /*
        std::vector<pribeniaNodalLoad>
    */

    internal static unsafe uint bhz(std.gu* h)
    {
        // Same four-part pattern as the group above: maximum count, range destruction, freeing by
        // delete, and allocation with a second argument of 0.
        return bol((std.jl*)((byte*)h + 4));
    }

    internal static unsafe void bia(std.gu* h, pribeniaNodalLoad* _First, pribeniaNodalLoad* _Last)
    {
        btc(_First, _Last, ((std.jl*)((byte*)h + 4)));
    }

    internal static unsafe void bid(std.jl* h, pribeniaNodalLoad* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe pribeniaNodalLoad* bie(std.jl* h, uint _Count)
    {
        return btg(_Count, 0);
    }

    /*
        std::vector<pribeniaPointLoad>
    */

    internal static unsafe uint big(std.gv* h)
    {
        // Maximum count through bon on the allocator view at byte 4.
        return bon((std.jp*)((byte*)h + 4));
    }

    internal static unsafe void bih(std.gv* h, pribeniaPointLoad* _First, pribeniaPointLoad* _Last)
    {
        bth(_First, _Last, ((std.jp*)((byte*)h + 4)));
    }

    internal static unsafe void bik(std.jp* h, pribeniaPointLoad* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe pribeniaPointLoad* bil(std.jp* h, uint _Count)
    {
        return btl(_Count, 0);
    }

    /*
        std::vector<pribeniaLineLoad>
    */

    internal static unsafe uint bin(std.gw* h)
    {
        // Maximum count through bop. The three members after it follow the same pattern as the
        // pribeniaLoadCombItem group.
        return bop((std.jt*)((byte*)h + 4));
    }

    internal static unsafe void bio(std.gw* h, pribeniaLineLoad* _First, pribeniaLineLoad* _Last)
    {
        btm(_First, _Last, ((std.jt*)((byte*)h + 4)));
    }

    internal static unsafe void bir(std.jt* h, pribeniaLineLoad* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe pribeniaLineLoad* bis(std.jt* h, uint _Count)
    {
        return btq(_Count, 0);
    }

    /*
        std::vector<pribeniaShellLoad>
    */

    internal static unsafe uint biu(std.gx* h)
    {
        // Maximum count through bor. Freeing by biy ignores the count it receives.
        return bor((std.jx*)((byte*)h + 4));
    }

    internal static unsafe void biv(std.gx* h, pribeniaShellLoad* _First, pribeniaShellLoad* _Last)
    {
        btr(_First, _Last, ((std.jx*)((byte*)h + 4)));
    }

    internal static unsafe void biy(std.jx* h, pribeniaShellLoad* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe pribeniaShellLoad* biz(std.jx* h, uint _Count)
    {
        return btv(_Count, 0);
    }

    /*
        std::vector<pribeniaAreaload>
    */

    internal static unsafe uint bjb(std.gy* h)
    {
        // Maximum count through bot on the allocator view at byte 4.
        return bot((std.kb*)((byte*)h + 4));
    }

    internal static unsafe void bjc(std.gy* h, pribeniaAreaload* _First, pribeniaAreaload* _Last)
    {
        btw(_First, _Last, ((std.kb*)((byte*)h + 4)));
    }

    internal static unsafe void bjf(std.kb* h, pribeniaAreaload* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe pribeniaAreaload* bjg(std.kb* h, uint _Count)
    {
        return bua(_Count, 0);
    }

    /*
        CString
    */

    internal static unsafe void bjh(ATL.ie* h, ATL.CStringData* pData)
    {
        *(int*)h = apz(pData);
    }

    /// <summary>
    /// The CStringData header is found 16 bytes before the address stored in the first word of h.
    /// Whatever bjh stores there from apz must therefore point exactly 16 bytes past its header.
    /// </summary>
    internal static unsafe ATL.CStringData* bji(ATL.ie* h)
    {
        return (ATL.CStringData*)(*(int*)h - 16);
    }

    /*
        std::vector<pribeniaMaterial>
    */

    internal static unsafe uint bjl(std.ig* h)
    {
        // Maximum count through bow. bjp and bjq below free and allocate in the same way as the
        // other groups.
        return bow((std.lj*)((byte*)h + 4));
    }

    internal static unsafe void bjm(std.ig* h, pribeniaMaterial* _First, pribeniaMaterial* _Last)
    {
        bub(_First, _Last, ((std.lj*)((byte*)h + 4)));
    }

    internal static unsafe void bjp(std.lj* h, pribeniaMaterial* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe pribeniaMaterial* bjq(std.lj* h, uint _Count)
    {
        return buf(_Count, 0);
    }

    /*
        std::vector<pribeniaSection>
    */

    internal static unsafe uint bjs(std.ih* h)
    {
        // Maximum count through box on the allocator view at byte 4.
        return box((std.ln*)((byte*)h + 4));
    }

    internal static unsafe void bjt(std.ih* h, pribeniaSection* _First, pribeniaSection* _Last)
    {
        bug(_First, _Last, ((std.ln*)((byte*)h + 4)));
    }

    internal static unsafe void bjw(std.ln* h, pribeniaSection* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe pribeniaSection* bjx(std.ln* h, uint _Count)
    {
        return buk(_Count, 0);
    }

    /*
        std::vector<pribeniaThickness>
    */

    internal static unsafe uint bjz(std.ii* h)
    {
        // Maximum count through boy on the allocator view at byte 4.
        return boy((std.ls*)((byte*)h + 4));
    }

    internal static unsafe void bka(std.ii* h, pribeniaThickness* _First, pribeniaThickness* _Last)
    {
        bul(_First, _Last, ((std.ls*)((byte*)h + 4)));
    }

    internal static unsafe void bkd(std.ls* h, pribeniaThickness* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe pribeniaThickness* bke(std.ls* h, uint _Count)
    {
        return bup(_Count, 0);
    }

    /*
        std::vector<pribeniaSupport>
    */

    internal static unsafe uint bkg(std.ij* h)
    {
        // Maximum count through boz on the allocator view at byte 4.
        return boz((std.lw*)((byte*)h + 4));
    }

    internal static unsafe void bkh(std.ij* h, pribeniaSupport* _First, pribeniaSupport* _Last)
    {
        buq(_First, _Last, ((std.lw*)((byte*)h + 4)));
    }

    internal static unsafe void bkk(std.lw* h, pribeniaSupport* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe pribeniaSupport* bkl(std.lw* h, uint _Count)
    {
        return buu(_Count, 0);
    }

    /*
        std::vector<pribeniaSpring>
    */

    internal static unsafe uint bkn(std.ik* h)
    {
        // Maximum count through bpa on the allocator view at byte 4.
        return bpa((std.ma*)((byte*)h + 4));
    }

    internal static unsafe void bko(std.ik* h, pribeniaSpring* _First, pribeniaSpring* _Last)
    {
        buv(_First, _Last, ((std.ma*)((byte*)h + 4)));
    }

    internal static unsafe void bkr(std.ma* h, pribeniaSpring* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe pribeniaSpring* bks(std.ma* h, uint _Count)
    {
        return buz(_Count, 0);
    }

    /*
        std::vector<pribeniaRelease>
    */

    internal static unsafe uint bku(std.il* h)
    {
        // Maximum count through bpb on the allocator view at byte 4.
        return bpb((std.me*)((byte*)h + 4));
    }

    internal static unsafe void bkv(std.il* h, pribeniaRelease* _First, pribeniaRelease* _Last)
    {
        bva(_First, _Last, ((std.me*)((byte*)h + 4)));
    }

    internal static unsafe void bky(std.me* h, pribeniaRelease* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe pribeniaRelease* bkz(std.me* h, uint _Count)
    {
        return bve(_Count, 0);
    }

    /*
        std::vector<pribeniaNode>
    */

    internal static unsafe uint blb(std.im* h)
    {
        // Maximum count through bpc on the allocator view at byte 4.
        return bpc((std.mi*)((byte*)h + 4));
    }

    internal static unsafe void blc(std.im* h, pribeniaNode* _First, pribeniaNode* _Last)
    {
        bvf(_First, _Last, ((std.mi*)((byte*)h + 4)));
    }

    internal static unsafe void blf(std.mi* h, pribeniaNode* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe pribeniaNode* blg(std.mi* h, uint _Count)
    {
        return bvj(_Count, 0);
    }

    /*
        std::vector<pribeniaBeam>
    */

    internal static unsafe uint bli(std.io* h)
    {
        // This is the limit that bfr checks before it allocates pribeniaBeam storage.
        return bpd((std.mm*)((byte*)h + 4));
    }

    internal static unsafe void blj(std.io* h, pribeniaBeam* _First, pribeniaBeam* _Last)
    {
        // Called by bfs with the start and live-end words, so only constructed beams reach bvk.
        bvk(_First, _Last, ((std.mm*)((byte*)h + 4)));
    }

    internal static unsafe void blm(std.mm* h, pribeniaBeam* _Ptr, uint _Count)
    {
        // Called by bfs after destruction. The capacity count it receives is not used.
        delete(_Ptr);
    }

    internal static unsafe pribeniaBeam* bln(std.mm* h, uint _Count)
    {
        // Called by bfr, whose end word then adds _Capacity*72 to the returned address.
        return bvo(_Count, 0);
    }

    /*
        std::vector<pribeniaShell4>
    */

    internal static unsafe uint blp(std.ip* h)
    {
        // Limit used by bga for pribeniaShell4 buffers.
        return bpe((std.mq*)((byte*)h + 4));
    }

    internal static unsafe void blq(std.ip* h, pribeniaShell4* _First, pribeniaShell4* _Last)
    {
        bvp(_First, _Last, ((std.mq*)((byte*)h + 4)));
    }

    internal static unsafe void blt(std.mq* h, pribeniaShell4* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Allocation used by bga. Its result becomes both the start and the live-end word.
    /// </summary>
    internal static unsafe pribeniaShell4* blu(std.mq* h, uint _Count)
    {
        return bvt(_Count, 0);
    }

    /*
        std::vector<pribeniaBrick>
    */

    internal static unsafe uint blw(std.iq* h)
    {
        // Limit used by bgj for pribeniaBrick buffers.
        return bpf((std.mu*)((byte*)h + 4));
    }

    internal static unsafe void blx(std.iq* h, pribeniaBrick* _First, pribeniaBrick* _Last)
    {
        bvu(_First, _Last, ((std.mu*)((byte*)h + 4)));
    }

    internal static unsafe void bma(std.mu* h, pribeniaBrick* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Allocation used by bgj, which sets the end word 48 bytes per element later.
    /// </summary>
    internal static unsafe pribeniaBrick* bmb(std.mu* h, uint _Count)
    {
        return bvy(_Count, 0);
    }

    /*
        std::vector<pribeniaLoadCase>
    */

    internal static unsafe uint bmd(std.ir* h)
    {
        // Limit used by bgt for pribeniaLoadCase buffers.
        return bpg((std.my*)((byte*)h + 4));
    }

    internal static unsafe void bme(std.ir* h, pribeniaLoadCase* _First, pribeniaLoadCase* _Last)
    {
        bvz(_First, _Last, ((std.my*)((byte*)h + 4)));
    }

    internal static unsafe void bmh(std.my* h, pribeniaLoadCase* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe pribeniaLoadCase* bmi(std.my* h, uint _Count)
    {
        return bwd(_Count, 0);
    }

    /*
        std::vector<pribeniaLoadComb>
    */

    internal static unsafe uint bmk(std.it* h)
    {
        // Limit used by bhd for pribeniaLoadComb buffers.
        return bph((std.nc*)((byte*)h + 4));
    }

    internal static unsafe void bml(std.it* h, pribeniaLoadComb* _First, pribeniaLoadComb* _Last)
    {
        bwe(_First, _Last, ((std.nc*)((byte*)h + 4)));
    }

    internal static unsafe void bmo(std.nc* h, pribeniaLoadComb* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe pribeniaLoadComb* bmp(std.nc* h, uint _Count)
    {
        return bwi(_Count, 0);
    }

    /*
        std::vector<pribeniaCaseLoad>
    */

    internal static unsafe uint bmr(std.iu* h)
    {
        // Limit used by bhn for pribeniaCaseLoad buffers.
        return bpi((std.ng*)((byte*)h + 4));
    }

    internal static unsafe void bms(std.iu* h, pribeniaCaseLoad* _First, pribeniaCaseLoad* _Last)
    {
        bwj(_First, _Last, ((std.ng*)((byte*)h + 4)));
    }

    internal static unsafe void bmv(std.ng* h, pribeniaCaseLoad* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe pribeniaCaseLoad* bmw(std.ng* h, uint _Count)
    {
        return bwn(_Count, 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bmx(std.no* h, std.no* _Right)
    {
        // Inequality is the negation of bpj, so the two always give opposite answers for the same
        // pair.
        return (!bpj(h, _Right));
    }

    /// <summary>
    /// Ordering test for two iterator records. bpk runs first and its result is discarded.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bmy(std.no* h, std.no* _Right)
    {
        bpk(h, _Right);
        // The words at byte offset 8 are compared as unsigned values, so addresses at or above
        // 0x80000000 still order correctly. Against 0x7FFFFFF0, the address 0x80000000 compares as
        // larger, which a signed comparison would reverse.
        return ((uint)(*((int*)h + 2)) < (uint)(*((int*)_Right + 2)));
    }

    /*
        std::vector<pribeniaNodalLoad>
    */

    internal static unsafe std.jo* avv(std.jo* h, pribeniaNodalLoad* _Ptr, std._Container_base* _Pvector)
    {
        // Sets up the iterator record in place through axv, using the element pointer and the
        // owning container base, and returns the same record so the caller can use it directly.
        axv(((std.np*)h), _Ptr, _Pvector);
        return h;
    }

    internal static unsafe int bna(std.jo* h, std.np* _Right)
    {
        // Forwards to bpm with h viewed as std.np and returns its int result as is.
        return bpm(((std.np*)h), _Right);
    }

    /*
        std::vector<pribeniaPointLoad>
    */

    internal static unsafe std.js* avx(std.js* h, pribeniaPointLoad* _Ptr, std._Container_base* _Pvector)
    {
        // Same in-place setup as avv, through axx for pribeniaPointLoad.
        axx(((std.nq*)h), _Ptr, _Pvector);
        return h;
    }

    internal static unsafe int bnc(std.js* h, std.nq* _Right)
    {
        // Forwards to bpo and returns its int result.
        return bpo(((std.nq*)h), _Right);
    }

    /*
        std::vector<pribeniaLineLoad>
    */

    internal static unsafe std.jw* avz(std.jw* h, pribeniaLineLoad* _Ptr, std._Container_base* _Pvector)
    {
        // In-place setup through axz for pribeniaLineLoad, returning h.
        axz(((std.nr*)h), _Ptr, _Pvector);
        return h;
    }

    internal static unsafe int bne(std.jw* h, std.nr* _Right)
    {
        return bpq(((std.nr*)h), _Right);
    }

    /*
        std::vector<pribeniaShellLoad>
    */

    internal static unsafe std.ka* awb(std.ka* h, pribeniaShellLoad* _Ptr, std._Container_base* _Pvector)
    {
        // In-place setup through ayb for pribeniaShellLoad, returning h.
        ayb(((std.ns*)h), _Ptr, _Pvector);
        return h;
    }

    internal static unsafe int bng(std.ka* h, std.ns* _Right)
    {
        return bps(((std.ns*)h), _Right);
    }

    /*
        std::vector<pribeniaAreaload>
    */

    internal static unsafe std.ke* awd(std.ke* h, pribeniaAreaload* _Ptr, std._Container_base* _Pvector)
    {
        // In-place setup through ayd for pribeniaAreaload, returning h.
        ayd(((std.nt*)h), _Ptr, _Pvector);
        return h;
    }

    internal static unsafe int bni(std.ke* h, std.nt* _Right)
    {
        return bpu(((std.nt*)h), _Right);
    }

    /*
        std::vector<pribeniaMaterial>
    */

    internal static unsafe std.lm* awr(std.lm* h, pribeniaMaterial* _Ptr, std._Container_base* _Pvector)
    {
        // In-place setup through ayr for pribeniaMaterial, returning h.
        ayr(((std.oa*)h), _Ptr, _Pvector);
        return h;
    }

    internal static unsafe int bnk(std.lm* h, std.oa* _Right)
    {
        return bpw(((std.oa*)h), _Right);
    }

    /*
        std::vector<pribeniaSection>
    */

    internal static unsafe std.lr* awt(std.lr* h, pribeniaSection* _Ptr, std._Container_base* _Pvector)
    {
        // In-place setup through ayt for pribeniaSection, returning h.
        ayt(((std.ob*)h), _Ptr, _Pvector);
        return h;
    }

    internal static unsafe int bnm(std.lr* h, std.ob* _Right)
    {
        return bpy(((std.ob*)h), _Right);
    }

    /*
        std::vector<pribeniaThickness>
    */

    internal static unsafe std.lv* awv(std.lv* h, pribeniaThickness* _Ptr, std._Container_base* _Pvector)
    {
        // In-place setup through ayv for pribeniaThickness, returning h.
        ayv(((std.oc*)h), _Ptr, _Pvector);
        return h;
    }

    internal static unsafe int bno(std.lv* h, std.oc* _Right)
    {
        return bqa(((std.oc*)h), _Right);
    }

    /*
        std::vector<pribeniaSupport>
    */

    internal static unsafe std.lz* awx(std.lz* h, pribeniaSupport* _Ptr, std._Container_base* _Pvector)
    {
        // In-place setup through ayx for pribeniaSupport, returning h.
        ayx(((std.od*)h), _Ptr, _Pvector);
        return h;
    }

    internal static unsafe int bnq(std.lz* h, std.od* _Right)
    {
        return bqc(((std.od*)h), _Right);
    }

    /*
        std::vector<pribeniaSpring>
    */

    internal static unsafe std.md* awz(std.md* h, pribeniaSpring* _Ptr, std._Container_base* _Pvector)
    {
        // In-place setup through ayz for pribeniaSpring, returning h.
        ayz(((std.oe*)h), _Ptr, _Pvector);
        return h;
    }

    internal static unsafe int bns(std.md* h, std.oe* _Right)
    {
        return bqe(((std.oe*)h), _Right);
    }

    /*
        std::vector<pribeniaRelease>
    */

    internal static unsafe std.mh* axb(std.mh* h, pribeniaRelease* _Ptr, std._Container_base* _Pvector)
    {
        // In-place setup through azb for pribeniaRelease, returning h.
        azb(((std.of*)h), _Ptr, _Pvector);
        return h;
    }

    internal static unsafe int bnu(std.mh* h, std.of* _Right)
    {
        return bqg(((std.of*)h), _Right);
    }

    /*
        std::vector<pribeniaNode>
    */

    internal static unsafe std.ml* axd(std.ml* h, pribeniaNode* _Ptr, std._Container_base* _Pvector)
    {
        // In-place setup through azd for pribeniaNode, returning h.
        azd(((std.og*)h), _Ptr, _Pvector);
        return h;
    }

    internal static unsafe int bnw(std.ml* h, std.og* _Right)
    {
        return bqi(((std.og*)h), _Right);
    }

    /*
        std::vector<pribeniaBeam>
    */

    internal static unsafe std.mp* axf(std.mp* h, pribeniaBeam* _Ptr, std._Container_base* _Pvector)
    {
        // In-place setup through azf for pribeniaBeam, returning h.
        azf(((std.oh*)h), _Ptr, _Pvector);
        return h;
    }

    internal static unsafe int bny(std.mp* h, std.oh* _Right)
    {
        // Forwards to bqk with h viewed as std.oh and returns its int result.
        return bqk(((std.oh*)h), _Right);
    }

    /*
        std::vector<pribeniaShell4>
    */

    internal static unsafe std.mt* axh(std.mt* h, pribeniaShell4* _Ptr, std._Container_base* _Pvector)
    {
        // In-place setup through azh for pribeniaShell4. The record is returned after axh.
        azh(((std.oi*)h), _Ptr, _Pvector);
        return h;
    }
}
