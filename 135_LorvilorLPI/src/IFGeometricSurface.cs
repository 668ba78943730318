/*
 * A COM-imported surface attribute interface that extends IFGeometric; its one member writes a
 * named variable, takes the value and optional row and units as VARIANTs, and returns an
 * IFAttribute.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("214BA981-2300-12A2-A19F-12A147546593")]
	[TypeIdentifier]
	public interface IFGeometricSurface : IFGeometric
	{
		[DispId(1610809368)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFAttribute setValue([In][MarshalAs(UnmanagedType.BStr)] string varName, [In][MarshalAs(UnmanagedType.Struct)] object value, [In][Optional][MarshalAs(UnmanagedType.Struct)] object row, [In][Optional][MarshalAs(UnmanagedType.Struct)] object units);
	}
}
