/*
 * Declares a COM interop view of a concentrated loading, with calls forwarded to the native
 * interface under this GUID. setConcentrated takes pX and pY as required values and the other
 * eight as optional VARIANTs. Its result is typed as IFLoadingConcentrated, so further calls on
 * this interface need no cast.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [ComImport]
    [Guid("214BA981-1901-12A2-A19F-12A1475465A2")]
    public interface IFLoadingConcentrated: IFLoading
    {
        /// <summary>
        /// Declaration order fixes each method's vtable slot, so members must not be reordered, or
        /// new ones inserted between existing ones.
        /// </summary>
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg3, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg4, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg5);
        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        long getID();
        [DispId(1610940416)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFLoadingConcentrated setConcentrated([In][MarshalAs(UnmanagedType.Struct)] object pX, [In][MarshalAs(UnmanagedType.Struct)] object pY, [In][Optional][MarshalAs(UnmanagedType.Struct)] object pZ, [In][Optional][MarshalAs(UnmanagedType.Struct)] object mx, [In][Optional][MarshalAs(UnmanagedType.Struct)] object my, [In][Optional][MarshalAs(UnmanagedType.Struct)] object mz, [In][Optional][MarshalAs(UnmanagedType.Struct)] object loof1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object loof2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object pore, [In][Optional][MarshalAs(UnmanagedType.Struct)] object biMoment);
    }
}
