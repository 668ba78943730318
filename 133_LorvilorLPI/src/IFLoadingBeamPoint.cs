/*
 * Declares the COM interface for a point load on a beam, mirroring the distributed variant with a
 * single-distance row.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[TypeIdentifier]
	[ComImport]
	[Guid("214BA981-2101-12A2-A19F-02A1475465A1")]
	public interface IFLoadingBeamPoint : IFLoading
	{
		[DispId(1610809364)]
		IFObjectSet assignTo([In] [MarshalAs(UnmanagedType.Struct)] object arg1, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object arg2, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object arg3, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object arg4, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object arg5);

		/// <summary>
		/// Same DispId as IFLoading.getID, so late-bound calls reach the same member.
		/// </summary>
		[DispId(1610809379)]
		long getID();

		[DispId(1610940416)]
		IFLoadingBeamPoint setBeamPoint([In] [MarshalAs(UnmanagedType.BStr)] string type, [In] [MarshalAs(UnmanagedType.BStr)] string dirType, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object position);

		/// <summary>
		/// Seven doubles: the distance, then px, py, pz, mx, my, mz; since all share one type, a
		/// misordered argument compiles.
		/// </summary>
		[DispId(1610940417)]
		IFLoadingBeamPoint addRow([In] double distance, [In] double loadpx, [In] double loadpy, [In] double loadpz, [In] double loadmx, [In] double loadmy, [In] double loadmz);
	}
}
