/*
 * Declares a COM interface for a body loading, so managed code can call the host's loading object
 * through its vtable. The runtime supplies every method body, and each object parameter crosses
 * the boundary as a VARIANT. setBody returns the interface itself, so it can be chained straight
 * into assignTo on the same loading.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace Lorvilor.LPI
{
    /// <summary>
    /// ComImport with TypeIdentifier makes this a local definition matched to the COM type by the
    /// GUID below, so the GUID must stay as it is and members must keep their order.
    /// </summary>
    [ComImport]
    [Guid("214BA981-2101-12A2-A19F-12A1475469A2")]
    [TypeIdentifier]
    public interface IFLoadingBody : IFLoading
    {
        /// <summary>
        /// Only arg1 is required; any argument a C# caller omits is passed as Type.Missing and
        /// reaches the COM side as a missing VARIANT.
        /// </summary>
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg3, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg4, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg5);

        [DispId(1610809379)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        long getID();

        /// <summary>
        /// accX and accY are required, and the other ten components, covering angular velocity,
        /// angular and fluid acceleration, are optional.
        /// </summary>
        [DispId(1610940416)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLoadingBody setBody([In][MarshalAs(UnmanagedType.Struct)] object accX, [In][MarshalAs(UnmanagedType.Struct)] object accY, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object accZ, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object angVelX, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object angVelY, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object angVelZ, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object angAccX, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object angAccY, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object angAccZ, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object fluidAccX, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object fluidAccY, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object fluidAccZ);
    }
}
