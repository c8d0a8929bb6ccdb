/*
 * Declares value types that mirror native C++ classes by size: each has sequential layout with an
 * explicit byte Size and one private field at offset 0. Pointers to them can be passed and offset
 * into while the remaining bytes stay opaque to managed code. Nested structs give the node records
 * of the list and map types. Component.Throw shows how such a record is read: it casts a
 * CException pointer to int* and takes the status from the first bytes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Size 16 with an 8-byte first field, so the remaining 8 bytes have no managed field.
/// </summary>
[NativeCppClass(), MiscellaneousBits(65), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct AFX_EXCEPTION_LINK
{
    private Int64 pNext;
}

[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 112)]
internal struct CArchive
{
    private Int64 m_pFile;
}

[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CArchiveException
{
    private Int64 innerException;
}

/// <summary>
/// CByteArray, CDWordArray, CObArray and CPtrArray share Size 40 and a first field named m_pData,
/// yet each is a distinct type, so a pointer to one does not convert to another without a cast.
/// </summary>
[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CByteArray
{
    private Int64 m_pData;
}

[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CDWordArray
{
    private Int64 m_pData;
}

[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CDumpContext
{
    private Int64 m_pFile;
}

/// <summary>
/// Component.Throw reads the first four bytes of this record as an int status, and those bytes fall
/// inside m_status; moving m_status away from offset 0 would change what Throw decodes.
/// </summary>
[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CException
{
    private Int64 m_status;
}

[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CFile
{
    private Int64 m_hFile;
}

[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CFileException
{
    private Int64 innerException;
}

[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct CFileFind
{
    private Int64 m_pFoundInfo;
}

/// <summary>
/// CInvalidArgException, CMemoryException and CNotSupportedException are the only types here marked
/// UnsafeValueType, and at 160 bytes they are the largest.
/// </summary>
[NativeCppClass(), MiscellaneousBits(64), UnsafeValueType(), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 160)]
internal struct CInvalidArgException
{
    private Int64 innerException;
}

/// <summary>
/// The map types are 56 bytes with the hash table pointer first; each nests its own CAssoc node
/// type, 24 bytes in the Ptr and Word maps and 32 in the String maps.
/// </summary>
[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct CMapPtrToPtr
{
    private Int64 m_pHashTable;

    [NativeCppClass(), MiscellaneousBits(65), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct CAssoc
    {
        private Int64 pNext;
    }
}

[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct CMapPtrToWord
{
    private Int64 m_pHashTable;

    [NativeCppClass(), MiscellaneousBits(65), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct CAssoc
    {
        private Int64 nextAssoc;
    }
}

[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct CMapStringToOb
{
    private Int64 m_pHashTable;

    [NativeCppClass(), MiscellaneousBits(65), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct CAssoc
    {
        private Int64 pNext;
    }
}

[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct CMapStringToPtr
{
    private Int64 m_pHashTable;

    [NativeCppClass(), MiscellaneousBits(65), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct CAssoc
    {
        private Int64 pNext;
    }
}

[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct CMapStringToString
{
    private Int64 m_pHashTable;

    [NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct CAssoc
    {
        private Int64 pNext;
    }

    /// <summary>
    /// CPair is the only public nested type here and is marked CLSCompliant(false); at 16 bytes it
    /// is half the size of the CAssoc beside it.
    /// </summary>
    [NativeCppClass(), CLSCompliant(false), MiscellaneousBits(65), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct CPair
    {
        private Int64 pNext;
    }
}

[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct CMapWordToOb
{
    private Int64 m_pHashTable;

    [NativeCppClass(), MiscellaneousBits(65), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct CAssoc
    {
        private Int64 nextAssoc;
    }
}

[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct CMapWordToPtr
{
    private Int64 m_pHashTable;

    [NativeCppClass(), MiscellaneousBits(65), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct CAssoc
    {
        private Int64 nextAssoc;
    }
}

[NativeCppClass(), MiscellaneousBits(64), UnsafeValueType(), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 160)]
internal struct CMemoryException
{
    private Int64 innerException;
}

/// <summary>
/// CNoTrackObject and CObject are exactly 8 bytes, so _vbptr spans the whole record.
/// </summary>
[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CNoTrackObject
{
    private Int64 _vbptr;
}

[NativeCppClass(), MiscellaneousBits(64), UnsafeValueType(), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 160)]
internal struct CNotSupportedException
{
    private Int64 innerException;
}

[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CObArray
{
    private Int64 m_pData;
}

/// <summary>
/// The list keeps its head pointer first; CNode is its 24-byte node record.
/// </summary>
[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct CObList
{
    private Int64 m_pNodeHead;

    [NativeCppClass(), MiscellaneousBits(65), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct CNode
    {
        private Int64 pNext;
    }
}

[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CObject
{
    private Int64 _vbptr;
}

/// <summary>
/// CPoint is 8 bytes but declares only the 4-byte x, so the second 4 bytes have no managed field.
/// </summary>
[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CPoint
{
    private Int32 x;
}

[NativeCppClass(), MiscellaneousBits(64), DebugInfoInPDB(), StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct CPtrArray
{
    private Int64 m_pData;
}
