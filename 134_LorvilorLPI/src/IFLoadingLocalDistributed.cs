/*
 * Declares the COM import interface for a local distributed loading. It restates the inherited
 * assignTo and getID and adds a short four-argument setter.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Lorvilor.LPI;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("214BA981-2100-12A2-A19F-02A1475465A3")]
	[TypeIdentifier]
	public interface IFLoadingLocalDistributed : IFLoading
	{
		[DispId(1610809364)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new IFObjectSet assignTo([In] [MarshalAs(UnmanagedType.Struct)] object arg1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg3, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg4, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg5);

		[DispId(1610809379)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new int getID();

		/// <summary>
		/// wx and wy are required, while wz and type may be omitted. Here type is a VARIANT, not a
		/// BSTR as in setGlobalDistributed.
		/// </summary>
		[DispId(1610940416)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFLoadingLocalDistributed setLocalDistributed([In][MarshalAs(UnmanagedType.Struct)] object wx, [In][MarshalAs(UnmanagedType.Struct)] object wy, [In][MarshalAs(UnmanagedType.Struct)][Optional] object wz, [In][MarshalAs(UnmanagedType.Struct)][Optional] object type);
	}
}
