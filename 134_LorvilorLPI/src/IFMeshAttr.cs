/*
 * Declares the COM import base for mesh attributes, derived from IFAttribute. It restates assignTo
 * only, and IFMeshLine builds on it, with IFMeshLine's addElementName returning this type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Lorvilor.LPI;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("378BD955-2100-12D0-A39E-00A024541529")]
	[TypeIdentifier]
	public interface IFMeshAttr : IFAttribute
	{
		[DispId(1610809364)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new IFObjectSet assignTo([In] [MarshalAs(UnmanagedType.Struct)] object arg1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg3, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg4, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg5);
	}
}
