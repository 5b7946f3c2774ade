/*
 * Declares opaque native storage blocks as fieldless structs whose only content is their size.
 * Sequential layout with a Size argument reserves exactly that many bytes. A 20-byte block
 * embedded in a pribenia struct, or a 12-byte block handled through a pointer, therefore takes the
 * same space as the native object. Of the structs declared without Size, those used by Module1
 * serve only as pointer parameter types whose targets are never read.
 */
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// A single int at offset 0 is the head of the entry list. adopt pushes entries onto it and crn
    /// walks and clears it, treating 0 as the end.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct _Container_base
    {
    }

    /// <summary>
    /// Embedded by value as pribeniaLoadComb.items, where Module1.bwe hands its address to bar.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct gt
    {
    }

    /// <summary>
    /// gu to gy are the five consecutive 20-byte fields of pribeniaCaseLoad, 100 bytes together.
    /// Module1.bwj passes each one by address to its own call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct gu
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct gv
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct gw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct gx
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct gy
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct ig
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct ih
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct ii
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct ij
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct ik
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct il
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct im
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct io
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct ip
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct iq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct ir
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct it
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct iu
    {
    }

    /// <summary>
    /// Empty and unsized, so sizeof is 1. Module1's count, range and fill helpers take a pointer to
    /// one of these as their h or _Al argument without dereferencing it.
    /// </summary>
    internal struct jh
    {
    }

    internal struct jl
    {
    }

    internal struct jp
    {
    }

    internal struct jt
    {
    }

    internal struct jx
    {
    }

    internal struct kb
    {
    }

    internal struct lj
    {
    }

    internal struct ln
    {
    }

    internal struct ls
    {
    }

    internal struct lw
    {
    }

    internal struct ma
    {
    }

    internal struct me
    {
    }

    internal struct mi
    {
    }

    internal struct mm
    {
    }

    internal struct mq
    {
    }

    internal struct mu
    {
    }

    internal struct my
    {
    }

    internal struct nc
    {
    }

    internal struct ng
    {
    }

    internal struct kf
    {
    }

    internal struct ki
    {
    }

    internal struct kl
    {
    }

    internal struct kp
    {
    }

    internal struct kt
    {
    }

    internal struct kx
    {
    }

    internal struct lb
    {
    }

    internal struct lf
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct jo
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct js
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct jw
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ka
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ke
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct lm
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct lr
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct lv
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct lz
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct md
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct mh
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ml
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct mp
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct mt
    {
    }

    /// <summary>
    /// no through oi are the 12-byte entries that Module1 reads as three ints: owner container
    /// address, link to the next entry, and element address, in the order adopt writes them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct no
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct np
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct nq
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct nr
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ns
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct nt
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct oa
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ob
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct oc
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct od
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct oe
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct of
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct og
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct oh
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct oi
    {
    }
}

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ie
    {
    }

    /// <summary>
    /// Sixteen bytes whose fourth int, bytes 12 to 15, Module1.bjj and aqd use as an atomic count.
    /// apz returns the address right after these bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct CStringData
    {
    }
}
