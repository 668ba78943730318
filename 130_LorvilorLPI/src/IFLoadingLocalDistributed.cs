/*
 * Declares a COM interop view of a distributed loading in local terms, with calls forwarded by the
 * runtime to the native interface with this GUID. Unlike setGlobalDistributed, setLocalDistributed
 * takes its type as an optional VARIANT in last place instead of a leading BSTR.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [ComImport]
    [Guid("214BA981-1901-12A2-A19F-02A1475465A3")]
    public interface IFLoadingLocalDistributed: IFLoading
    {
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg3, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg4, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg5);
        /// <summary>
        /// long is 64 bits in C#, so the native getID must return an eight-byte integer for the
        /// value to come through intact.
        /// </summary>
        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        long getID();
        [DispId(1610940416)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFLoadingLocalDistributed setLocalDistributed([In][MarshalAs(UnmanagedType.Struct)] object wx, [In][MarshalAs(UnmanagedType.Struct)] object wy, [In][Optional][MarshalAs(UnmanagedType.Struct)] object wz, [In][Optional][MarshalAs(UnmanagedType.Struct)] object type);
    }
}
