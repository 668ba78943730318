/*
 * Declares a COM interface for a temperature loading. It has no dedicated setter, so values go in
 * by variable name through setValue, and the result is attached with assignTo.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace Lorvilor.LPI
{
    /// <summary>
    /// Matched to the COM type by GUID and member order.
    /// </summary>
    [ComImport]
    [Guid("214BA981-2101-12A2-A19F-12A1475469A3")]
    [TypeIdentifier]
    public interface IFLoadingTemperature : IFLoading
    {
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg3, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg4, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg5);

        /// <summary>
        /// Returns IFDispatch rather than this interface, so continuing with assignTo after it
        /// needs a cast; row and units are optional VARIANTs.
        /// </summary>
        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFDispatch setValue([In][MarshalAs(UnmanagedType.BStr)] string varName, [In][MarshalAs(UnmanagedType.Struct)] object value, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object row, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object units);

        [DispId(1610809379)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        long getID();
    }
}
