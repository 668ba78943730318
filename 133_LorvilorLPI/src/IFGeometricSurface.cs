/*
 * Declares the COM interface for a geometric surface attribute, matched by GUID, exposing only
 * setValue. That method has the same DispId as IFGeometricLine.setValue, so late-bound calls use
 * one dispatch number on either interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[TypeIdentifier]
	[ComImport]
	[Guid("214BA981-2101-12A2-A19F-12A147546593")]
	public interface IFGeometricSurface : IFGeometric
	{
		[DispId(1610809368)]
		IFDispatch setValue([In] [MarshalAs(UnmanagedType.BStr)] string varName, [In] [MarshalAs(UnmanagedType.Struct)] object value, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object row, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object units);
	}
}
