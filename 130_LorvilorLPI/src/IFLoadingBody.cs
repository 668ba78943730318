/*
 * Declares a COM interop view of a body loading: the runtime forwards each call through the native
 * interface identified by the GUID, so nothing here has a managed body. A caller attaches the
 * loading to targets through assignTo and sets its acceleration, angular velocity, angular
 * acceleration and fluid acceleration components through setBody. In setBody only accX and accY
 * are required.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [ComImport]
    [Guid("214BA981-1901-12A2-A19F-12A1475469A2")]
    public interface IFLoadingBody: IFLoading
    {
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg3, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg4, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg5);
        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        long getID();
        /// <summary>
        /// Parameters after accY may be omitted; the compiler then passes Type.Missing, which
        /// reaches the native side as a missing-argument VARIANT.
        /// </summary>
        [DispId(1610940416)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFLoadingBody setBody([In][MarshalAs(UnmanagedType.Struct)] object accX, [In][MarshalAs(UnmanagedType.Struct)] object accY, [In][Optional][MarshalAs(UnmanagedType.Struct)] object accZ, [In][Optional][MarshalAs(UnmanagedType.Struct)] object angVelX, [In][Optional][MarshalAs(UnmanagedType.Struct)] object angVelY, [In][Optional][MarshalAs(UnmanagedType.Struct)] object angVelZ, [In][Optional][MarshalAs(UnmanagedType.Struct)] object angAccX, [In][Optional][MarshalAs(UnmanagedType.Struct)] object angAccY, [In][Optional][MarshalAs(UnmanagedType.Struct)] object angAccZ, [In][Optional][MarshalAs(UnmanagedType.Struct)] object fluidAccX, [In][Optional][MarshalAs(UnmanagedType.Struct)] object fluidAccY, [In][Optional][MarshalAs(UnmanagedType.Struct)] object fluidAccZ);
    }
}
