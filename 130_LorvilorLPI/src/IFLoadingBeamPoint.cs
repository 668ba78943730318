/*
 * Declares the point-load counterpart of the distributed beam loading interface, with
 * setBeamPoint, a seven-value addRow, and assignTo and getID under the same DispIds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI;

[Guid("214BA981-1901-12A2-A19F-02A1475465A1")]
[ComImport]
[TypeIdentifier]
public interface IFLoadingBeamPoint : IFLoading
{
	/// <summary>
	/// Only arg1 is required; the optional args let up to five targets go in one call.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809362)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [Optional][In][MarshalAs(UnmanagedType.Struct)] object arg2, [Optional][In][MarshalAs(UnmanagedType.Struct)] object arg3, [Optional][In][MarshalAs(UnmanagedType.Struct)] object arg4, [Optional][In][MarshalAs(UnmanagedType.Struct)] object arg5);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809377)]
	long getID();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940416)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFLoadingBeamPoint setBeamPoint([In][MarshalAs(UnmanagedType.BStr)] string type, [In][MarshalAs(UnmanagedType.BStr)] string dirType, [Optional][In][MarshalAs(UnmanagedType.Struct)] object position);

	/// <summary>
	/// Takes one distance followed by six values, loadpx through loadmz, which is half the fourteen
	/// of the distributed addRow; all are passed by position.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940417)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFLoadingBeamPoint addRow([In] double distance, [In] double loadpx, [In] double loadpy, [In] double loadpz, [In] double loadmx, [In] double loadmy, [In] double loadmz);
}
