/*
 * Declares a COM interop view of a temperature loading. Unlike the other loading interfaces here
 * it has no dedicated setter; instead values are written through setValue, which names the
 * variable and may also take a row and units.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [ComImport]
    [Guid("214BA981-1901-12A2-A19F-12A1475469A3")]
    public interface IFLoadingTemperature: IFLoading
    {
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg3, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg4, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg5);
        /// <summary>
        /// setValue returns the base IFDispatch, so a caller who wants IFLoadingTemperature members
        /// on the result must cast it.
        /// </summary>
        [DispId(1610809366)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFDispatch setValue([In][MarshalAs(UnmanagedType.BStr)] string varName, [In][MarshalAs(UnmanagedType.Struct)] object value, [In][Optional][MarshalAs(UnmanagedType.Struct)] object row, [In][Optional][MarshalAs(UnmanagedType.Struct)] object units);
        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        long getID();
    }
}
