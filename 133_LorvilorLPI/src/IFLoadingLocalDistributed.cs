/*
 * Declares a COM interface for a distributed loading given in local terms. setLocalDistributed
 * returns the interface itself for chaining with assignTo.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace Lorvilor.LPI
{
    /// <summary>
    /// The GUID ties this definition to the COM type and must not change.
    /// </summary>
    [ComImport]
    [Guid("214BA981-2101-12A2-A19F-02A1475465A3")]
    [TypeIdentifier]
    public interface IFLoadingLocalDistributed : IFLoading
    {
        /// <summary>
        /// Same dispatch ID as assignTo on the other loading interfaces here.
        /// </summary>
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg3, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg4, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg5);

        [DispId(1610809379)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        long getID();

        /// <summary>
        /// wx and wy are required; wz and type are optional, and type is a VARIANT here rather than
        /// the string used by setGlobalDistributed.
        /// </summary>
        [DispId(1610940416)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLoadingLocalDistributed setLocalDistributed([In][MarshalAs(UnmanagedType.Struct)] object wx, [In][MarshalAs(UnmanagedType.Struct)] object wy, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object wz, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object type);
    }
}
