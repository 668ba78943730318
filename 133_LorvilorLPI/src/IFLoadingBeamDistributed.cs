/*
 * Declares the COM interface for a distributed beam load. setBeamDistributed takes type and
 * direction strings, addRow takes one row of fourteen values, and assignTo returns an IFObjectSet;
 * the setters return IFLoadingBeamDistributed so they chain.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[TypeIdentifier]
	[ComImport]
	[Guid("214BA981-2101-12A2-A19F-12A1475465A1")]
	public interface IFLoadingBeamDistributed : IFLoading
	{
		/// <summary>
		/// Only arg1 is required; arg2 through arg5 may be omitted.
		/// </summary>
		[DispId(1610809364)]
		IFObjectSet assignTo([In] [MarshalAs(UnmanagedType.Struct)] object arg1, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object arg2, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object arg3, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object arg4, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object arg5);

		[DispId(1610809379)]
		long getID();

		[DispId(1610940416)]
		IFLoadingBeamDistributed setBeamDistributed([In] [MarshalAs(UnmanagedType.BStr)] string type, [In] [MarshalAs(UnmanagedType.BStr)] string dirType, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object position);

		/// <summary>
		/// Order matters: startDist and six start values, then endDist and six end values. All
		/// fourteen are doubles, so a swapped argument still compiles.
		/// </summary>
		[DispId(1610940417)]
		IFLoadingBeamDistributed addRow([In] double startDist, [In] double startpx, [In] double startpy, [In] double startpz, [In] double startmx, [In] double startmy, [In] double startmz, [In] double endDist, [In] double endpx, [In] double endpy, [In] double endpz, [In] double endmx, [In] double endmy, [In] double endmz);
	}
}
