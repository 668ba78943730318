/*
 * Declares the surface counterpart of the geometric line interface, exposing only setValue, which
 * keeps the line's setValue DispId and returns the base IFDispatch.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI;

[Guid("214BA981-1901-12A2-A19F-12A147546593")]
[ComImport]
[TypeIdentifier]
public interface IFGeometricSurface : IFGeometric
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809366)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFDispatch setValue([In][MarshalAs(UnmanagedType.BStr)] string varName, [In][MarshalAs(UnmanagedType.Struct)] object value, [Optional][In][MarshalAs(UnmanagedType.Struct)] object row, [Optional][In][MarshalAs(UnmanagedType.Struct)] object units);
}
