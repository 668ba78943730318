/*
 * Declares a COM interop view of a distributed loading given in global terms, reached through the
 * native interface with this GUID. setGlobalDistributed takes a BSTR type argument ahead of the
 * required wx and wy and seven optional VARIANT values. assignTo and getID carry the same dispatch
 * IDs as on the other loading interfaces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [ComImport]
    [Guid("214BA981-1901-12A2-A19F-02A1475466A2")]
    public interface IFLoadingGlobalDistributed: IFLoading
    {
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg3, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg4, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg5);
        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        long getID();
        /// <summary>
        /// DispId 1610940416 is also used by setBody, setConcentrated and setLocalDistributed, so
        /// late-bound callers reach each interface's own setter at the same dispatch ID.
        /// </summary>
        [DispId(1610940416)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFLoadingGlobalDistributed setGlobalDistributed([In][MarshalAs(UnmanagedType.BStr)] string type, [In][MarshalAs(UnmanagedType.Struct)] object wx, [In][MarshalAs(UnmanagedType.Struct)] object wy, [In][Optional][MarshalAs(UnmanagedType.Struct)] object wz, [In][Optional][MarshalAs(UnmanagedType.Struct)] object mx, [In][Optional][MarshalAs(UnmanagedType.Struct)] object my, [In][Optional][MarshalAs(UnmanagedType.Struct)] object mz, [In][Optional][MarshalAs(UnmanagedType.Struct)] object loof1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object loof2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object keepGlobal);
    }
}
