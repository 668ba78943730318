/*
 * Declares a COM import interface for a body loading, so calls go through runtime-generated
 * interop stubs instead of managed method bodies. It derives from IFLoading and restates two
 * inherited members. It adds setBody, which takes twelve VARIANT components and returns this
 * interface type for further calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Lorvilor.LPI;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("214BA981-2100-12A2-A19F-12A1475469A2")]
	[TypeIdentifier]
	public interface IFLoadingBody : IFLoading
	{
		/// <summary>
		/// Restated with new so the inherited member appears in this interface's own declarations.
		/// arg1 is required, and arg2 through arg5 may be omitted.
		/// </summary>
		[DispId(1610809364)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new IFObjectSet assignTo([In] [MarshalAs(UnmanagedType.Struct)] object arg1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg3, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg4, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg5);

		[DispId(1610809379)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new int getID();

        /// <summary>
        /// Every argument after accX and accY is optional, so a caller can pass just those two
        /// values.
        /// </summary>
        [DispId(1610940416)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLoadingBody setBody([In][MarshalAs(UnmanagedType.Struct)] object accX, [In][MarshalAs(UnmanagedType.Struct)] object accY, [In][MarshalAs(UnmanagedType.Struct)][Optional] object accZ, [In][MarshalAs(UnmanagedType.Struct)][Optional] object angVelX, [In][MarshalAs(UnmanagedType.Struct)][Optional] object angVelY, [In][MarshalAs(UnmanagedType.Struct)][Optional] object angVelZ, [In][MarshalAs(UnmanagedType.Struct)][Optional] object angAccX, [In][MarshalAs(UnmanagedType.Struct)][Optional] object angAccY, [In][MarshalAs(UnmanagedType.Struct)][Optional] object angAccZ, [In][MarshalAs(UnmanagedType.Struct)][Optional] object fluidAccX, [In][MarshalAs(UnmanagedType.Struct)][Optional] object fluidAccY, [In][MarshalAs(UnmanagedType.Struct)][Optional] object fluidAccZ);
    
    }
}
