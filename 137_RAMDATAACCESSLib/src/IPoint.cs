/*
 * Exposes one COM point. GetCoordinate copies its coordinate into a caller-supplied SCoordinate,
 * which is marshaled by reference in both directions, and returns an int.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RAMDATAACCESSLib
{
	[System.Runtime.InteropServices.Guid("B4E94BC0-2DBD-4FDD-BAF2-DD063763BC62")]
	[System.Runtime.InteropServices.TypeIdentifierAttribute]
	[ComImport()]
	public interface IPoint
	{
		// Methods:
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		int GetCoordinate([In, Out]ref RAMDATAACCESSLib.SCoordinate pPoint);

	}
}
