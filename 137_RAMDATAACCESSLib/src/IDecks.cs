/*
 * A COM collection of IDeck objects, read with GetCount and GetAt and extended with Add.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace RAMDATAACCESSLib
{
    [ComImport, Guid("EFB52350-ED6A-4D9E-9ED1-19BE62654D2C")]
    public interface IDecks
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
        int GetCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDeck GetAt([In] int lIndex);
        /// <summary>
        /// Add takes a deck property ID and a point count, both by value, and returns the new IDeck
        /// as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDeck Add([In] int lDeckPropID, [In] int lNumPoints);
    }
}
