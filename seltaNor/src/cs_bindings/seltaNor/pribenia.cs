/*
 * Mirrors native model records as blittable structs with fixed byte layouts. LayoutKind.Sequential
 * keeps field order, default alignment places each field, and Size sets the total, padding after
 * the last field. Text sits inline in 256-byte sbyte buffers and std blocks are embedded by value,
 * so Module1's helpers copy these structs with plain memory writes and step through arrays by
 * their Size.
 */
using System.Runtime.InteropServices;

/// <summary>
/// name fills bytes 0–255 and id sits at 256. E starts at 264 after 4 padding bytes, and density
/// ends at 288. Size pads the struct to 320, which is the stride Module1 uses for this type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 320)]
internal unsafe struct pribeniaMaterial
{
    internal fixed sbyte name[256];
    internal int id;
    internal double E;
    internal double nu;
    internal double density;
}

[StructLayout(LayoutKind.Sequential, Size = 352)]
internal unsafe struct pribeniaSection
{
    internal fixed sbyte name[256];
    internal int id;
    internal double A;
    internal double Asy;
    internal double Asz;
    internal double Izz;
    internal double Iyy;
    internal double J;
}

[StructLayout(LayoutKind.Sequential, Size = 272)]
internal struct pribeniaThickness
{
}

/// <summary>
/// dofs uses bytes 4–9 and springs aligns to 16, so its six doubles end at 64 before the struct is
/// padded to 72.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 72)]
internal unsafe struct pribeniaSupport
{
    internal int node;
    internal fixed sbyte dofs[6];
    internal fixed double springs[6];
}

[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct pribeniaSpring
{
}

[StructLayout(LayoutKind.Sequential, Size = 136)]
internal struct pribeniaRelease
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct pribeniaNode
{
    internal int id;
    internal double x;
    internal double y;
    internal double z;
}

[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct pribeniaBeam
{
    internal int id;
    internal int nodeI;
    internal int nodeJ;
    internal int material;
    internal int section;
    internal double rotation;
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct pribeniaShell4
{
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct pribeniaBrick
{
}

[StructLayout(LayoutKind.Sequential, Size = 520)]
internal unsafe struct pribeniaLoadCase
{
    internal fixed sbyte name[256];
    internal fixed sbyte category[256];
    internal int id;
    internal int active;
}

[StructLayout(LayoutKind.Sequential, Size = 264)]
internal unsafe struct pribeniaLoadCombItem
{
    internal fixed sbyte loadCase[256];
    internal double factor;
}

[StructLayout(LayoutKind.Sequential, Size = 304)]
internal unsafe struct pribeniaLoadComb
{
    internal fixed sbyte name[256];
    internal int pDelta;
    internal int active;
    internal std.gt items;
}

/// <summary>
/// Five 20-byte blocks fill all 100 bytes with no padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 100)]
internal struct pribeniaCaseLoad
{
    internal std.gu nodalLoads;
    internal std.gv pointLoads;
    internal std.gw lineLoads;
    internal std.gx shellLoads;
    internal std.gy areaLoads;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct pribeniaNodalLoad
{
    internal int node;
    internal int direction;
    internal double value;
}

/// <summary>
/// direction follows location at offset 24, so the fields end at 28 of the 40 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct pribeniaPointLoad
{
    internal int beam;
    internal int relative;
    internal double value;
    internal double location;
    internal int direction;
}

[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct pribeniaLineLoad
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct pribeniaShellLoad
{
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct pribeniaAreaload
{
}
