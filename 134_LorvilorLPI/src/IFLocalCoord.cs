/*
 * Declares a COM import interface for a local coordinate attribute. It derives from IFAttribute
 * and restates only assignTo, using the dispatch id that assignTo has in the loading interfaces,
 * so attributes and loadings are assigned through the same call shape.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Lorvilor.LPI;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("489BD954-2100-13D0-A29E-17A054741529")]
	[TypeIdentifier]
	public interface IFLocalCoord : IFAttribute
	{
		[DispId(1610809364)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new IFObjectSet assignTo([In] [MarshalAs(UnmanagedType.Struct)] object arg1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg3, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg4, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg5);
	}
}
