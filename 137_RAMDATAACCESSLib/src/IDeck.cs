/*
 * Wraps one COM deck with a read-only lUID and eDeckPropType and a writable lPropID. Its outline
 * is read as IPoints with GetPoints and written with SetPoints, and its per-story final polygons
 * are fetched by count and index.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RAMDATAACCESSLib
{
    [ComImport, Guid("39400C2C-5C27-42C6-8795-7CE572200E23")]
    public interface IDeck
    {
        [DispId(1)]
        int lUID { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        [DispId(2)]
        EDeckType eDeckPropType { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        [DispId(4)]
        int lPropID { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [param: In] [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPoints GetPoints();

        /// <summary>
        /// SetPoints passes the IPoints object as an interface pointer and returns an int from the
        /// COM side; a failing HRESULT throws instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
        int SetPoints([In, MarshalAs(UnmanagedType.Interface)] IPoints pIPoints);

        /// <summary>
        /// GetNumFinalPolygons and GetFinalPolygon both key on lStoryUID, so the count read here
        /// bounds lIndex for the same story.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
        int GetNumFinalPolygons([In] int lStoryUID);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPoints GetFinalPolygon([In] int lStoryUID, [In] int lIndex);
    }
}
