/*
 * Declares a COM interface for a distributed loading whose components are given in global terms,
 * reached through the host object's vtable. setGlobalDistributed returns the same interface so it
 * can be chained with assignTo.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace Lorvilor.LPI
{
    /// <summary>
    /// Matched to the COM type by this GUID and by member order, so neither should change.
    /// </summary>
    [ComImport]
    [Guid("214BA981-2101-12A2-A19F-02A1475466A2")]
    [TypeIdentifier]
    public interface IFLoadingGlobalDistributed : IFLoading
    {
        /// <summary>
        /// Only arg1 must be given; omitted optional arguments arrive as missing VARIANTs.
        /// </summary>
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg3, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg4, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg5);

        [DispId(1610809379)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        long getID();

        /// <summary>
        /// Unlike the local variant, type here is a required string marshalled as a BSTR, followed
        /// by required wx and wy and eight optional values.
        /// </summary>
        [DispId(1610940416)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLoadingGlobalDistributed setGlobalDistributed([In][MarshalAs(UnmanagedType.BStr)] string type, [In][MarshalAs(UnmanagedType.Struct)] object wx, [In][MarshalAs(UnmanagedType.Struct)] object wy, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object wz, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object mx, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object my, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object mz, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object loof1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object loof2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object keepGlobal, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object porePressire);
    }
}
