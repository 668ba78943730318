/*
 * Declares a COM interface for a distributed beam load that is set up by setBeamDistributed,
 * filled by addRow calls and attached to targets through assignTo; both setters return the same
 * interface for chaining.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI;

[Guid("214BA981-1901-12A2-A19F-12A1475465A1")]
[ComImport]
[TypeIdentifier]
public interface IFLoadingBeamDistributed : IFLoading
{
	/// <summary>
	/// Only arg1 is required; up to four more targets may follow, and the result is an IFObjectSet.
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
	IFLoadingBeamDistributed setBeamDistributed([In][MarshalAs(UnmanagedType.BStr)] string type, [In][MarshalAs(UnmanagedType.BStr)] string dirType, [Optional][In][MarshalAs(UnmanagedType.Struct)] object position);

	/// <summary>
	/// Each row takes fourteen doubles by position: startDist and six start values, then endDist
	/// and six end values. Swapping the two groups is not detected and assigns the values to the
	/// wrong end.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940417)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFLoadingBeamDistributed addRow([In] double startDist, [In] double startpx, [In] double startpy, [In] double startpz, [In] double startmx, [In] double startmy, [In] double startmz, [In] double endDist, [In] double endpx, [In] double endpy, [In] double endpz, [In] double endmx, [In] double endmy, [In] double endmz);
}
