/*
 * Declares the COM interface for a distributed beam load. setBeamDistributed takes the type, the
 * direction type and an optional position, addRow adds table rows, and assignTo attaches the load
 * to objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [Guid("214BA981-2100-12A2-A19F-12A1475465A1")]
    [ComImport]
    public interface IFLoadingBeamDistributed : IFLoading
    {
        /// <summary>
        /// One VARIANT target is required and up to four more may be passed; the result is typed
        /// IFObjectSet.
        /// </summary>
        [DispId(1610809364)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFObjectSet assignTo([MarshalAs(UnmanagedType.Struct)][In] object arg1, [Optional][MarshalAs(UnmanagedType.Struct)][In] object arg2, [Optional][MarshalAs(UnmanagedType.Struct)][In] object arg3, [Optional][MarshalAs(UnmanagedType.Struct)][In] object arg4, [Optional][MarshalAs(UnmanagedType.Struct)][In] object arg5);

        [DispId(1610809379)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int getID();

        [DispId(1610940416)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFLoadingBeamDistributed setBeamDistributed([MarshalAs(UnmanagedType.BStr)][In] string type, [MarshalAs(UnmanagedType.BStr)][In] string dirType, [Optional][MarshalAs(UnmanagedType.Struct)][In] object position);

        /// <summary>
        /// A row has two ends of seven values each. startDist and startpx to startmz describe the
        /// start, and endDist and endpx to endmz describe the end, fourteen doubles in all.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610940417)]
        IFLoadingBeamDistributed addRow([In] double startDist, [In] double startpx, [In] double startpy, [In] double startpz, [In] double startmx, [In] double startmy, [In] double startmz, [In] double endDist, [In] double endpx, [In] double endpy, [In] double endpz, [In] double endmx, [In] double endmy, [In] double endmz);
    }
}
