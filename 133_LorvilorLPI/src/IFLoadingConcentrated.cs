/*
 * Declares a COM interface for a concentrated loading, called through the host object's vtable
 * with VARIANT arguments. setConcentrated returns the same interface, so setting values can be
 * chained with assignTo or getID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace Lorvilor.LPI
{
    /// <summary>
    /// The GUID identifies the COM type this local definition is matched to, so it must not be
    /// edited.
    /// </summary>
    [ComImport]
    [Guid("214BA981-2101-12A2-A19F-12A1475465A2")]
    [TypeIdentifier]
    public interface IFLoadingConcentrated : IFLoading
    {
        /// <summary>
        /// assignTo and getID use the same dispatch IDs as in the other loading interfaces here.
        /// </summary>
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg3, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg4, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg5);

        [DispId(1610809379)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        long getID();

        /// <summary>
        /// pX and pY are required; the remaining eight, from pZ through biMoment, are optional and
        /// can be left out by C# callers.
        /// </summary>
        [DispId(1610940416)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLoadingConcentrated setConcentrated([In][MarshalAs(UnmanagedType.Struct)] object pX, [In][MarshalAs(UnmanagedType.Struct)] object pY, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object pZ, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object mx, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object my, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object mz, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object loof1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object loof2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object pore, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object biMoment);
    }
}
