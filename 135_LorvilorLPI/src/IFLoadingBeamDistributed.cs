/*
 * A COM-imported beam distributed loading interface: setBeamDistributed picks the type and
 * direction, addRow adds a row of values, and assignTo applies the loading to targets and returns
 * an IFObjectSet.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("214BA981-2300-12A2-A19F-12A1475465A1")]
	[TypeIdentifier]
	public interface IFLoadingBeamDistributed : IFLoading
	{
		/// <summary>
		/// Only arg1 is required; arg2 to arg5 are optional VARIANTs.
		/// </summary>
		[DispId(1610809364)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg3, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg4, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg5);

		[DispId(1610809379)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new long getID();

		[DispId(1610940416)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFLoadingBeamDistributed setBeamDistributed([In][MarshalAs(UnmanagedType.BStr)] string type, [In][MarshalAs(UnmanagedType.BStr)] string dirType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object position);

		/// <summary>
		/// The fourteen doubles form two groups of seven in the same order, a distance followed by
		/// px, py, pz, mx, my and mz, first for the start and then for the end.
		/// </summary>
		[DispId(1610940417)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFLoadingBeamDistributed addRow([In] double startDist, [In] double startpx, [In] double startpy, [In] double startpz, [In] double startmx, [In] double startmy, [In] double startmz, [In] double endDist, [In] double endpx, [In] double endpy, [In] double endpz, [In] double endmx, [In] double endmy, [In] double endmz);
	}
}
