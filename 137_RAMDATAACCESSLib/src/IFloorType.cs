/*
 * Wraps one COM floor type and serves as the entry point to its contents. Beams, columns, walls,
 * horizontal braces and decks each come back as their own collection interface, and slab edges,
 * slab openings and surface load sets are fetched the same way. It also carries a read-only lUID,
 * a writable strLabel, and a grid system ID list that is read and written as a DAArray. No member
 * has a managed body; the runtime forwards each call, so the declaration order must match the COM
 * vtable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace RAMDATAACCESSLib
{
    [ComImport, Guid("B00108B1-19C9-44F7-8A4B-67A5E918B7AD")]
    public interface IFloorType
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutBeams GetLayoutBeams();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutColumns GetLayoutColumns();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutWalls GetLayoutWalls();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutHorizBraces GetLayoutHorizBraces();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDecks GetDecks();
        [DispId(8)]
        int lUID { [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        [DispId(9)]
        string strLabel { [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// GetGridSystemIDArray and SetGridSystemIDArray pass the ID list as a DAArray interface
        /// pointer. The setter's int comes from the COM side, and a failing HRESULT throws instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DAArray GetGridSystemIDArray();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(13)]
        int SetGridSystemIDArray([In, MarshalAs(UnmanagedType.Interface)] DAArray pIDAArray);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISlabEdges GetAllSlabEdges();
        /// <summary>
        /// Returns the same ISlabEdges type as GetAllSlabEdges, so callers tell edges from openings
        /// only by which method they called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISlabEdges GetAllSlabOpenings();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISurfaceLoadSets GetSurfaceLoadSets2();
    }
}
