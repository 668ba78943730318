/*
 * Declares the COM import interface for a concentrated loading, derived from IFLoading. It
 * restates the inherited assignTo and getID with the same dispatch ids, and it adds
 * setConcentrated, which carries the load values as VARIANT arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("214BA981-2100-12A2-A19F-12A1475465A2")]
	[TypeIdentifier]
	public interface IFLoadingConcentrated : IFLoading
	{
		/// <summary>
		/// Uses the same dispatch id as assignTo in the other loading interfaces here.
		/// </summary>
		[DispId(1610809364)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [MarshalAs(UnmanagedType.Struct)][In][Optional] object arg2, [MarshalAs(UnmanagedType.Struct)][Optional][In] object arg3, [MarshalAs(UnmanagedType.Struct)][In][Optional] object arg4, [MarshalAs(UnmanagedType.Struct)][In][Optional] object arg5);

		[DispId(1610809379)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new int getID();

		/// <summary>
		/// pX and pY must be passed. The other eight components, pZ through biMoment, are optional
		/// and marshal as VARIANTs.
		/// </summary>
		[DispId(1610940416)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFLoadingConcentrated setConcentrated([In][MarshalAs(UnmanagedType.Struct)] object pX, [In][MarshalAs(UnmanagedType.Struct)] object pY, [In][MarshalAs(UnmanagedType.Struct)][Optional] object pZ, [MarshalAs(UnmanagedType.Struct)][In][Optional] object mx, [In][MarshalAs(UnmanagedType.Struct)][Optional] object my, [In][MarshalAs(UnmanagedType.Struct)][Optional] object mz, [In][MarshalAs(UnmanagedType.Struct)][Optional] object loof1, [In][MarshalAs(UnmanagedType.Struct)][Optional] object loof2, [MarshalAs(UnmanagedType.Struct)][In][Optional] object pore, [In][MarshalAs(UnmanagedType.Struct)][Optional] object biMoment);
	}
}
