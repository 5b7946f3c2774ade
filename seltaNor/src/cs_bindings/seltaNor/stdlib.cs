/*
 * Supplies native-style memory and container support for the pribenia structs through libc's mmap
 * and munmap. allocate maps each block at a fixed address between 0x10000000 and 0x80000000,
 * stores the mapping length in a 16-byte header and returns the address after it. delete reads
 * that header back, so only allocate's pointers may reach it. Each element type gets a
 * largest-count helper, a length error, allocation and a pass over [_First, _Last); most also get
 * a fill by copy, an iterator hookup and a distance. Iterators are 12-byte blocks of three ints
 * chained from a 4-byte head, which crn clears and bpk and bpj compare.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

partial class Module1
{
    /// <summary>
    /// Serializes every read and update of lowAddress, so two threads never take the same hint.
    /// </summary>
    private static readonly object lowMemory = new object();
    /// <summary>
    /// Next address to try. allocate keeps each mapping inside 0x10000000–0x80000000, so every
    /// address it returns fits in a positive int. That is how adopt, apz and the distance helpers
    /// store and subtract addresses.
    /// </summary>
    private static ulong lowAddress = 0x10000000;
    private const int PROT_READ_WRITE = 0x1 | 0x2;
    /// <summary>
    /// With a fixed hint, MAP_FIXED_NOREPLACE makes mmap fail instead of replacing an existing
    /// mapping. A result equal to the hint therefore means the whole range was free.
    /// </summary>
    private const int MAP_PRIVATE_ANONYMOUS_FIXED_NOREPLACE = 0x02 | 0x20 | 0x100000;

    [DllImport("libc")]
    private static extern unsafe void* mmap(void* addr, nuint length, int prot, int flags, int fd, nint offset);

    [DllImport("libc")]
    private static extern unsafe int munmap(void* addr, nuint length);

    /// <summary>
    /// Returns a block of at least _Size bytes placed in the low window, or throws
    /// OutOfMemoryException after trying every step-sized slot once. The returned pointer must be
    /// released with delete, not munmap directly, because the mapping starts 16 bytes earlier.
    /// </summary>
    internal static unsafe void* allocate(ulong _Size)
    {
        ulong length = _Size + 16;
        // Rounds the mapped length up to a 64 KiB slot. _Size 100 gives length 116 and step
        // 0x10000, while _Size 0x10000 gives length 0x10010 and step 0x20000.
        ulong step = (length + 0xFFFF) & ~0xFFFFUL;
        lock (lowMemory)
        {
            // tried only counts attempts. The window is 0x70000000 bytes, so at most 0x70000000 /
            // step slots are tried, for example 28672 when step is 0x10000.
            for (ulong tried = step; tried <= 0x70000000; tried += step)
            {
                // Wraps to the window start when the slot would run past 0x80000000. Since length
                // never exceeds step, no mapping crosses that end.
                if (lowAddress + step > 0x80000000)
                {
                    lowAddress = 0x10000000;
                }
                byte* hint = (byte*)lowAddress;
                // The cursor moves on whether or not this slot succeeds. A taken slot is skipped,
                // and the next call starts after the last hint.
                lowAddress += step;
                byte* p = (byte*)mmap(hint, (nuint)length, PROT_READ_WRITE, MAP_PRIVATE_ANONYMOUS_FIXED_NOREPLACE, -1, 0);
                // The first 8 bytes of the 16-byte header hold the mapping length that delete
                // passes to munmap. The caller sees the address just past the header.
                if (p == hint)
                {
                    *(ulong*)p = length;
                    return p + 16;
                }
                // Any other result that is not MAP_FAILED is a mapping at some other address, so
                // it is unmapped and the next slot is tried.
                if (p != (byte*)-1)
                {
                    munmap(p, (nuint)length);
                }
            }
        }
        throw new OutOfMemoryException("bad allocation");
    }

    /// <summary>
    /// Ignores null. Otherwise it steps back over the header and unmaps the whole mapping using the
    /// stored length, so the pointer must come from allocate and be freed once.
    /// </summary>
    internal static unsafe void delete(void* _Ptr)
    {
        if (_Ptr != null)
        {
            byte* p = (byte*)_Ptr - 16;
            munmap(p, (nuint)(*(ulong*)p));
        }
    }

    /// <summary>
    /// Typed wrapper over allocate that rejects counts whose byte total would pass 0xFFFFFFFF. For
    /// a 264-byte element the largest accepted count is 16268815, the same bound bok reports.
    /// </summary>
    private static unsafe T* allocate<T>(uint _Count) where T : unmanaged
    {
        if (_Count > 0xFFFFFFFF / (uint)sizeof(T))
        {
            throw new OutOfMemoryException("bad allocation");
        }
        return (T*)allocate((ulong)_Count * (ulong)sizeof(T));
    }

    /// <summary>
    /// Copies *_Val byte for byte into each of _Count slots. A count of zero writes nothing, and no
    /// per-element setup runs.
    /// </summary>
    private static unsafe void fill<T>(T* _Ptr, uint _Count, T* _Val) where T : unmanaged
    {
        for (uint i = 0; i < _Count; i++)
        {
            _Ptr[i] = *_Val;
        }
    }

    /// <summary>
    /// Treats h as three ints: the owning container address, a link to the next entry, and the
    /// element address. A non-null container gets h pushed on the front of the list headed by its
    /// first int. With null, owner and link stay 0. The element address is set last in both cases.
    /// </summary>
    private static unsafe void adopt(int* h, void* _Ptr, std._Container_base* _Pvector)
    {
        *h = (int)_Pvector;
        *(h + 1) = 0;
        if (_Pvector != null)
        {
            *(h + 1) = *(int*)_Pvector;
            *(int*)_Pvector = (int)h;
        }
        *(h + 2) = (int)_Ptr;
    }

    /// <summary>
    /// Walks the list from the head in h, zeroing each entry's owner field but leaving its link so
    /// the walk can still follow it. It then empties the head, so each detached entry's owner reads
    /// 0.
    /// </summary>
    internal static unsafe void crn(std._Container_base* h)
    {
        for (int it = *(int*)h; it != 0; it = *((int*)it + 1))
        {
            *(int*)it = 0;
        }
        *(int*)h = 0;
    }

    /// <summary>
    /// Throws when the two entries record different owners, so only entries from the same container
    /// can be compared.
    /// </summary>
    internal static unsafe void bpk(std.no* h, std.no* _Right)
    {
        if (*(int*)h != *(int*)_Right)
        {
            throw new InvalidOperationException("vector iterators incompatible");
        }
    }

    /// <summary>
    /// Equal when, after bpk's owner check, both entries hold the same element address. The result
    /// is marshalled as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bpj(std.no* h, std.no* _Right)
    {
        bpk(h, _Right);
        return (*((int*)h + 2) == *((int*)_Right + 2));
    }

    /*
        CString
    */

    internal static unsafe int apz(ATL.CStringData* h)
    {
        // Returns the address just past the 16-byte block at h, as an int.
        return (int)((byte*)h + 16);
    }

    internal static unsafe ATL.CStringData* bjj(ATL.CStringData* h)
    {
        // Atomically raises the count stored in the fourth int, bytes 12 to 15, and returns the
        // same pointer so the caller can keep it.
        Interlocked.Increment(ref *((int*)h + 3));
        return h;
    }

    internal static unsafe void aqd(ATL.CStringData* h)
    {
        // Atomically lowers that count and frees the block through delete once it reaches zero or
        // less. h must therefore come from allocate and must not be used after the last release.
        if (Interlocked.Decrement(ref *((int*)h + 3)) <= 0)
        {
            delete(h);
        }
    }

    /*
        std::vector<pribeniaLoadCombItem>
    */

    internal static unsafe uint bok(std.jh* h)
    {
        // Largest element count that passes allocate<T>'s guard for a 264-byte element: 0xFFFFFFFF
        // / 264 is 16268815. Each type's count helper below uses its own element size the same
        // way, and h is not read.
        return 0xFFFFFFFF / 264;
    }

    internal static void bhv()
    {
        // Raised when a requested count exceeds that bound. Each element type below has its own
        // copy with the same message.
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaLoadCombItem* btb(uint _Count, int _Hint)
    {
        // _Hint is ignored, and the count goes straight to the guarded allocate<T>.
        return allocate<pribeniaLoadCombItem>(_Count);
    }

    /// <summary>
    /// Leaves the range [_First, _Last) untouched. This element type has no per-element work,
    /// unlike the pribeniaLoadComb and pribeniaCaseLoad versions.
    /// </summary>
    internal static unsafe void bta(pribeniaLoadCombItem* _First, pribeniaLoadCombItem* _Last, std.jh* _Al)
    {
    }

    /*
        std::vector<pribeniaNodalLoad>
    */

    internal static unsafe uint bol(std.jl* h)
    {
        return 0xFFFFFFFF / 24;
    }

    internal static void bic()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaNodalLoad* btg(uint _Count, int _Hint)
    {
        return allocate<pribeniaNodalLoad>(_Count);
    }

    internal static unsafe void btc(pribeniaNodalLoad* _First, pribeniaNodalLoad* _Last, std.jl* _Al)
    {
    }

    internal static unsafe void bsi(pribeniaNodalLoad* _Ptr, uint _Count, pribeniaNodalLoad* _Val, std.jl* _Al)
    {
        // Copies *_Val into _Count consecutive nodal loads through fill. _Al is not read.
        fill(_Ptr, _Count, _Val);
    }

    internal static unsafe void axv(std.np* h, pribeniaNodalLoad* _Ptr, std._Container_base* _Pvector)
    {
        // Links the 12-byte entry h into the list of _Pvector and points it at _Ptr through adopt.
        adopt((int*)h, _Ptr, _Pvector);
    }

    internal static unsafe int bpm(std.np* h, std.np* _Right)
    {
        // Subtracts the element addresses held in the third ints and divides by the 24-byte
        // stride. Addresses 0x10000048 and 0x10000010 are 72 bytes apart, giving 3. A negative
        // result means h is before _Right.
        return (*((int*)h + 2) - *((int*)_Right + 2)) / 24;
    }

    /*
        std::vector<pribeniaPointLoad>
    */

    internal static unsafe uint bon(std.jp* h)
    {
        return 0xFFFFFFFF / 40;
    }

    internal static void bij()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaPointLoad* btl(uint _Count, int _Hint)
    {
        return allocate<pribeniaPointLoad>(_Count);
    }

    internal static unsafe void bth(pribeniaPointLoad* _First, pribeniaPointLoad* _Last, std.jp* _Al)
    {
    }

    internal static unsafe void bsj(pribeniaPointLoad* _Ptr, uint _Count, pribeniaPointLoad* _Val, std.jp* _Al)
    {
        fill(_Ptr, _Count, _Val);
    }

    internal static unsafe void axx(std.nq* h, pribeniaPointLoad* _Ptr, std._Container_base* _Pvector)
    {
        adopt((int*)h, _Ptr, _Pvector);
    }

    internal static unsafe int bpo(std.nq* h, std.nq* _Right)
    {
        return (*((int*)h + 2) - *((int*)_Right + 2)) / 40;
    }

    /*
        std::vector<pribeniaLineLoad>
    */

    internal static unsafe uint bop(std.jt* h)
    {
        return 0xFFFFFFFF / 56;
    }

    internal static void biq()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaLineLoad* btq(uint _Count, int _Hint)
    {
        return allocate<pribeniaLineLoad>(_Count);
    }

    internal static unsafe void btm(pribeniaLineLoad* _First, pribeniaLineLoad* _Last, std.jt* _Al)
    {
    }

    internal static unsafe void bsk(pribeniaLineLoad* _Ptr, uint _Count, pribeniaLineLoad* _Val, std.jt* _Al)
    {
        fill(_Ptr, _Count, _Val);
    }

    internal static unsafe void axz(std.nr* h, pribeniaLineLoad* _Ptr, std._Container_base* _Pvector)
    {
        adopt((int*)h, _Ptr, _Pvector);
    }

    internal static unsafe int bpq(std.nr* h, std.nr* _Right)
    {
        return (*((int*)h + 2) - *((int*)_Right + 2)) / 56;
    }

    /*
        std::vector<pribeniaShellLoad>
    */

    internal static unsafe uint bor(std.jx* h)
    {
        return 0xFFFFFFFF / 24;
    }

    internal static void bix()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaShellLoad* btv(uint _Count, int _Hint)
    {
        return allocate<pribeniaShellLoad>(_Count);
    }

    internal static unsafe void btr(pribeniaShellLoad* _First, pribeniaShellLoad* _Last, std.jx* _Al)
    {
    }

    internal static unsafe void bsl(pribeniaShellLoad* _Ptr, uint _Count, pribeniaShellLoad* _Val, std.jx* _Al)
    {
        fill(_Ptr, _Count, _Val);
    }

    internal static unsafe void ayb(std.ns* h, pribeniaShellLoad* _Ptr, std._Container_base* _Pvector)
    {
        adopt((int*)h, _Ptr, _Pvector);
    }

    internal static unsafe int bps(std.ns* h, std.ns* _Right)
    {
        return (*((int*)h + 2) - *((int*)_Right + 2)) / 24;
    }

    /*
        std::vector<pribeniaAreaload>
    */

    internal static unsafe uint bot(std.kb* h)
    {
        return 0xFFFFFFFF / 48;
    }

    internal static void bje()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaAreaload* bua(uint _Count, int _Hint)
    {
        return allocate<pribeniaAreaload>(_Count);
    }

    internal static unsafe void btw(pribeniaAreaload* _First, pribeniaAreaload* _Last, std.kb* _Al)
    {
    }

    internal static unsafe void bsm(pribeniaAreaload* _Ptr, uint _Count, pribeniaAreaload* _Val, std.kb* _Al)
    {
        fill(_Ptr, _Count, _Val);
    }

    internal static unsafe void ayd(std.nt* h, pribeniaAreaload* _Ptr, std._Container_base* _Pvector)
    {
        adopt((int*)h, _Ptr, _Pvector);
    }

    internal static unsafe int bpu(std.nt* h, std.nt* _Right)
    {
        return (*((int*)h + 2) - *((int*)_Right + 2)) / 48;
    }

    /*
        std::vector<pribeniaMaterial>
    */

    internal static unsafe uint bow(std.lj* h)
    {
        return 0xFFFFFFFF / 320;
    }

    internal static void bjo()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaMaterial* buf(uint _Count, int _Hint)
    {
        return allocate<pribeniaMaterial>(_Count);
    }

    internal static unsafe void bub(pribeniaMaterial* _First, pribeniaMaterial* _Last, std.lj* _Al)
    {
    }

    internal static unsafe void bsn(pribeniaMaterial* _Ptr, uint _Count, pribeniaMaterial* _Val, std.lj* _Al)
    {
        fill(_Ptr, _Count, _Val);
    }

    internal static unsafe void ayr(std.oa* h, pribeniaMaterial* _Ptr, std._Container_base* _Pvector)
    {
        adopt((int*)h, _Ptr, _Pvector);
    }

    internal static unsafe int bpw(std.oa* h, std.oa* _Right)
    {
        // Same distance rule with the 320-byte pribeniaMaterial stride: 640 bytes apart is 2
        // elements.
        return (*((int*)h + 2) - *((int*)_Right + 2)) / 320;
    }

    /*
        std::vector<pribeniaSection>
    */

    internal static unsafe uint box(std.ln* h)
    {
        return 0xFFFFFFFF / 352;
    }

    internal static void bjv()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaSection* buk(uint _Count, int _Hint)
    {
        return allocate<pribeniaSection>(_Count);
    }

    internal static unsafe void bug(pribeniaSection* _First, pribeniaSection* _Last, std.ln* _Al)
    {
    }

    internal static unsafe void bso(pribeniaSection* _Ptr, uint _Count, pribeniaSection* _Val, std.ln* _Al)
    {
        fill(_Ptr, _Count, _Val);
    }

    internal static unsafe void ayt(std.ob* h, pribeniaSection* _Ptr, std._Container_base* _Pvector)
    {
        adopt((int*)h, _Ptr, _Pvector);
    }

    internal static unsafe int bpy(std.ob* h, std.ob* _Right)
    {
        return (*((int*)h + 2) - *((int*)_Right + 2)) / 352;
    }

    /*
        std::vector<pribeniaThickness>
    */

    internal static unsafe uint boy(std.ls* h)
    {
        return 0xFFFFFFFF / 272;
    }

    internal static void bkc()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaThickness* bup(uint _Count, int _Hint)
    {
        return allocate<pribeniaThickness>(_Count);
    }

    internal static unsafe void bul(pribeniaThickness* _First, pribeniaThickness* _Last, std.ls* _Al)
    {
    }

    internal static unsafe void bsp(pribeniaThickness* _Ptr, uint _Count, pribeniaThickness* _Val, std.ls* _Al)
    {
        fill(_Ptr, _Count, _Val);
    }

    internal static unsafe void ayv(std.oc* h, pribeniaThickness* _Ptr, std._Container_base* _Pvector)
    {
        adopt((int*)h, _Ptr, _Pvector);
    }

    internal static unsafe int bqa(std.oc* h, std.oc* _Right)
    {
        // The 272-byte stride must match pribeniaThickness's declared Size, since the struct has
        // no fields to measure.
        return (*((int*)h + 2) - *((int*)_Right + 2)) / 272;
    }

    /*
        std::vector<pribeniaSupport>
    */

    internal static unsafe uint boz(std.lw* h)
    {
        return 0xFFFFFFFF / 72;
    }

    internal static void bkj()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaSupport* buu(uint _Count, int _Hint)
    {
        return allocate<pribeniaSupport>(_Count);
    }

    internal static unsafe void buq(pribeniaSupport* _First, pribeniaSupport* _Last, std.lw* _Al)
    {
    }

    internal static unsafe void bsq(pribeniaSupport* _Ptr, uint _Count, pribeniaSupport* _Val, std.lw* _Al)
    {
        fill(_Ptr, _Count, _Val);
    }

    internal static unsafe void ayx(std.od* h, pribeniaSupport* _Ptr, std._Container_base* _Pvector)
    {
        adopt((int*)h, _Ptr, _Pvector);
    }

    internal static unsafe int bqc(std.od* h, std.od* _Right)
    {
        return (*((int*)h + 2) - *((int*)_Right + 2)) / 72;
    }

    /*
        std::vector<pribeniaSpring>
    */

    internal static unsafe uint bpa(std.ma* h)
    {
        return 0xFFFFFFFF / 80;
    }

    internal static void bkq()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaSpring* buz(uint _Count, int _Hint)
    {
        return allocate<pribeniaSpring>(_Count);
    }

    internal static unsafe void buv(pribeniaSpring* _First, pribeniaSpring* _Last, std.ma* _Al)
    {
    }

    internal static unsafe void bsr(pribeniaSpring* _Ptr, uint _Count, pribeniaSpring* _Val, std.ma* _Al)
    {
        fill(_Ptr, _Count, _Val);
    }

    internal static unsafe void ayz(std.oe* h, pribeniaSpring* _Ptr, std._Container_base* _Pvector)
    {
        adopt((int*)h, _Ptr, _Pvector);
    }

    internal static unsafe int bqe(std.oe* h, std.oe* _Right)
    {
        return (*((int*)h + 2) - *((int*)_Right + 2)) / 80;
    }

    /*
        std::vector<pribeniaRelease>
    */

    internal static unsafe uint bpb(std.me* h)
    {
        return 0xFFFFFFFF / 136;
    }

    internal static void bkx()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaRelease* bve(uint _Count, int _Hint)
    {
        return allocate<pribeniaRelease>(_Count);
    }

    internal static unsafe void bva(pribeniaRelease* _First, pribeniaRelease* _Last, std.me* _Al)
    {
    }

    internal static unsafe void bss(pribeniaRelease* _Ptr, uint _Count, pribeniaRelease* _Val, std.me* _Al)
    {
        fill(_Ptr, _Count, _Val);
    }

    internal static unsafe void azb(std.of* h, pribeniaRelease* _Ptr, std._Container_base* _Pvector)
    {
        adopt((int*)h, _Ptr, _Pvector);
    }

    internal static unsafe int bqg(std.of* h, std.of* _Right)
    {
        return (*((int*)h + 2) - *((int*)_Right + 2)) / 136;
    }

    /*
        std::vector<pribeniaNode>
    */

    internal static unsafe uint bpc(std.mi* h)
    {
        return 0xFFFFFFFF / 40;
    }

    internal static void ble()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaNode* bvj(uint _Count, int _Hint)
    {
        return allocate<pribeniaNode>(_Count);
    }

    internal static unsafe void bvf(pribeniaNode* _First, pribeniaNode* _Last, std.mi* _Al)
    {
    }

    internal static unsafe void bst(pribeniaNode* _Ptr, uint _Count, pribeniaNode* _Val, std.mi* _Al)
    {
        fill(_Ptr, _Count, _Val);
    }

    internal static unsafe void azd(std.og* h, pribeniaNode* _Ptr, std._Container_base* _Pvector)
    {
        adopt((int*)h, _Ptr, _Pvector);
    }

    internal static unsafe int bqi(std.og* h, std.og* _Right)
    {
        // pribeniaNode's 40-byte stride: 120 bytes apart gives 3.
        return (*((int*)h + 2) - *((int*)_Right + 2)) / 40;
    }

    /*
        std::vector<pribeniaBeam>
    */

    internal static unsafe uint bpd(std.mm* h)
    {
        return 0xFFFFFFFF / 72;
    }

    internal static void bll()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaBeam* bvo(uint _Count, int _Hint)
    {
        return allocate<pribeniaBeam>(_Count);
    }

    internal static unsafe void bvk(pribeniaBeam* _First, pribeniaBeam* _Last, std.mm* _Al)
    {
    }

    internal static unsafe void bsu(pribeniaBeam* _Ptr, uint _Count, pribeniaBeam* _Val, std.mm* _Al)
    {
        fill(_Ptr, _Count, _Val);
    }

    internal static unsafe void azf(std.oh* h, pribeniaBeam* _Ptr, std._Container_base* _Pvector)
    {
        adopt((int*)h, _Ptr, _Pvector);
    }

    internal static unsafe int bqk(std.oh* h, std.oh* _Right)
    {
        return (*((int*)h + 2) - *((int*)_Right + 2)) / 72;
    }

    /*
        std::vector<pribeniaShell4>
    */

    internal static unsafe uint bpe(std.mq* h)
    {
        return 0xFFFFFFFF / 64;
    }

    internal static void bls()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaShell4* bvt(uint _Count, int _Hint)
    {
        return allocate<pribeniaShell4>(_Count);
    }

    internal static unsafe void bvp(pribeniaShell4* _First, pribeniaShell4* _Last, std.mq* _Al)
    {
    }

    internal static unsafe void bsv(pribeniaShell4* _Ptr, uint _Count, pribeniaShell4* _Val, std.mq* _Al)
    {
        fill(_Ptr, _Count, _Val);
    }

    /// <summary>
    /// Hooks an entry for a pribeniaShell4 element into _Pvector's list through adopt.
    /// </summary>
    internal static unsafe void azh(std.oi* h, pribeniaShell4* _Ptr, std._Container_base* _Pvector)
    {
        adopt((int*)h, _Ptr, _Pvector);
    }

    /*
        std::vector<pribeniaBrick>
    */

    internal static unsafe uint bpf(std.mu* h)
    {
        return 0xFFFFFFFF / 48;
    }

    internal static void blz()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaBrick* bvy(uint _Count, int _Hint)
    {
        // Same guarded allocation for 48-byte pribeniaBrick elements. bpf reports the matching
        // largest count, 89478485.
        return allocate<pribeniaBrick>(_Count);
    }

    internal static unsafe void bvu(pribeniaBrick* _First, pribeniaBrick* _Last, std.mu* _Al)
    {
    }

    internal static unsafe void bsw(pribeniaBrick* _Ptr, uint _Count, pribeniaBrick* _Val, std.mu* _Al)
    {
        fill(_Ptr, _Count, _Val);
    }

    /*
        std::vector<pribeniaLoadCase>
    */

    internal static unsafe uint bpg(std.my* h)
    {
        // 0xFFFFFFFF / 520 gives 8259552 load cases at most.
        return 0xFFFFFFFF / 520;
    }

    internal static void bmg()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaLoadCase* bwd(uint _Count, int _Hint)
    {
        return allocate<pribeniaLoadCase>(_Count);
    }

    internal static unsafe void bvz(pribeniaLoadCase* _First, pribeniaLoadCase* _Last, std.my* _Al)
    {
    }

    internal static unsafe void bsx(pribeniaLoadCase* _Ptr, uint _Count, pribeniaLoadCase* _Val, std.my* _Al)
    {
        fill(_Ptr, _Count, _Val);
    }

    /*
        std::vector<pribeniaLoadComb>
    */

    internal static unsafe uint bph(std.nc* h)
    {
        return 0xFFFFFFFF / 304;
    }

    internal static void bmn()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaLoadComb* bwi(uint _Count, int _Hint)
    {
        return allocate<pribeniaLoadComb>(_Count);
    }

    /// <summary>
    /// Calls bar on the items field of each pribeniaLoadComb from _First up to but not including
    /// _Last. Equal pointers mean an empty range and no calls.
    /// </summary>
    internal static unsafe void bwe(pribeniaLoadComb* _First, pribeniaLoadComb* _Last, std.nc* _Al)
    {
        for (; _First != _Last; _First++)
        {
            bar(&_First->items);
        }
    }

    internal static unsafe void bsy(pribeniaLoadComb* _Ptr, uint _Count, pribeniaLoadComb* _Val, std.nc* _Al)
    {
        // fill copies the whole 304 bytes, items included, so every copy holds the same 20 items
        // bytes as *_Val.
        fill(_Ptr, _Count, _Val);
    }

    /*
        std::vector<pribeniaCaseLoad>
    */

    internal static unsafe uint bpi(std.ng* h)
    {
        // 0xFFFFFFFF / 100 gives 42949672 pribeniaCaseLoad elements at most.
        return 0xFFFFFFFF / 100;
    }

    internal static void bmu()
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe pribeniaCaseLoad* bwn(uint _Count, int _Hint)
    {
        return allocate<pribeniaCaseLoad>(_Count);
    }

    /// <summary>
    /// For each element of [_First, _Last), calls baz, bbj, bbt, bcd and bcn on its five 20-byte
    /// blocks in field order. An empty range makes no calls.
    /// </summary>
    internal static unsafe void bwj(pribeniaCaseLoad* _First, pribeniaCaseLoad* _Last, std.ng* _Al)
    {
        for (; _First != _Last; _First++)
        {
            baz(&_First->nodalLoads);
            bbj(&_First->pointLoads);
            bbt(&_First->lineLoads);
            bcd(&_First->shellLoads);
            bcn(&_First->areaLoads);
        }
    }

    internal static unsafe void bsz(pribeniaCaseLoad* _Ptr, uint _Count, pribeniaCaseLoad* _Val, std.ng* _Al)
    {
        // Copies all five embedded blocks of *_Val into every slot, as with the pribeniaLoadComb
        // fill.
        fill(_Ptr, _Count, _Val);
    }
}
