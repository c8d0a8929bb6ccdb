/*
 * Declares fixed-size opaque records for native data whose members are not named here. Each
 * struct's name gives its declared Size in bytes, and each holds one private field at offset 0: a
 * long in the first group and an int in the second. Managed code can therefore allocate, copy and
 * point at the right number of bytes without knowing the layout. Types ending in B repeat a size
 * already used, as separate types that cannot be mixed up without a cast.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Size 30 with an 8-byte long: m_storage covers bytes 0 to 7, and the other 22 bytes are carried
/// only as part of the struct's size.
/// </summary>
[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 30), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord30
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 33), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord33
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 34), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord34
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 36), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord36
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 37), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord37
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 38), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord38
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 39), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord39
{
    private long m_storage;
}

/// <summary>
/// OpaqueRecord40 is the first here whose Size is a whole multiple of 8, so it spans five
/// long-widths, only the first of which is named.
/// </summary>
[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 40), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord40
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 41), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord41
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 42), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord42
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 43), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord43
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 45), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord45
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 48), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord48
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 50), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord50
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 51), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord51
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 52), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord52
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 55), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord55
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 57), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord57
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 59), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord59
{
    private long m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 64), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord64
{
    private long m_storage;
}

/// <summary>
/// OpaqueRecord71 is the largest record in this file: 8 bytes in m_storage plus 63 unnamed.
/// </summary>
[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 71), MiscellaneousBits(65), UnsafeValueType(), DebugInfoInPDB()]
internal struct OpaqueRecord71
{
    private long m_storage;
}

/// <summary>
/// From here on the records use a 4-byte int and omit UnsafeValueType, which every long-based
/// record above carries.
/// </summary>
[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 20), MiscellaneousBits(65), DebugInfoInPDB()]
internal struct OpaqueRecord20
{
    private int m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 28), MiscellaneousBits(65), DebugInfoInPDB()]
internal struct OpaqueRecord28
{
    private int m_storage;
}

/// <summary>
/// 12 bytes: m_storage takes 4, leaving 8 unnamed.
/// </summary>
[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 12), MiscellaneousBits(65), DebugInfoInPDB()]
internal struct OpaqueRecord12
{
    private int m_storage;
}

/// <summary>
/// Same Size and attributes as OpaqueRecord20, yet a separate type, so a pointer to one cannot be
/// passed where the other is expected without a cast; the same holds for OpaqueRecord28B and
/// OpaqueRecord12B.
/// </summary>
[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 20), MiscellaneousBits(65), DebugInfoInPDB()]
internal struct OpaqueRecord20B
{
    private int m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 28), MiscellaneousBits(65), DebugInfoInPDB()]
internal struct OpaqueRecord28B
{
    private int m_storage;
}

/// <summary>
/// Shares Size 36 with OpaqueRecord36 but has a 4-byte field and lacks UnsafeValueType.
/// </summary>
[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 36), MiscellaneousBits(65), DebugInfoInPDB()]
internal struct OpaqueRecord36B
{
    private int m_storage;
}

[NativeCppClass(), StructLayout(LayoutKind.Sequential, Size = 12), MiscellaneousBits(65), DebugInfoInPDB()]
internal struct OpaqueRecord12B
{
    private int m_storage;
}
