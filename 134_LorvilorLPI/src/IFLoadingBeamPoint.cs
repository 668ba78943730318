/*
 * Declares the COM interface for a point load on a beam, built like the distributed one.
 * setBeamPoint takes the type, the direction type and an optional position, and each addRow call
 * adds a row.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [Guid("214BA981-2100-12A2-A19F-02A1475465A1")]
    [ComImport]
    public interface IFLoadingBeamPoint : IFLoading
    {
        /// <summary>
        /// Redeclared with new and the same DispId as in IFLoadingBeamDistributed; one VARIANT
        /// target is required and four more are optional.
        /// </summary>
        [DispId(1610809364)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new IFObjectSet assignTo([MarshalAs(UnmanagedType.Struct)][In] object arg1, [Optional][MarshalAs(UnmanagedType.Struct)][In] object arg2, [Optional][MarshalAs(UnmanagedType.Struct)][In] object arg3, [Optional][MarshalAs(UnmanagedType.Struct)][In] object arg4, [Optional][MarshalAs(UnmanagedType.Struct)][In] object arg5);

        [DispId(1610809379)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int getID();

        [DispId(1610940416)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFLoadingBeamPoint setBeamPoint([MarshalAs(UnmanagedType.BStr)][In] string type, [MarshalAs(UnmanagedType.BStr)][In] string dirType, [Optional][MarshalAs(UnmanagedType.Struct)][In] object position);

        /// <summary>
        /// A point row holds one distance and six load values, loadpx through loadmz, against
        /// fourteen values for a distributed row.
        /// </summary>
        [DispId(1610940417)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLoadingBeamPoint addRow([In] double distance, [In] double loadpx, [In] double loadpy, [In] double loadpz, [In] double loadmx, [In] double loadmy, [In] double loadmz);
    }
}
