/*
 * Read-only COM view of a point load. GetCoordinate fills an SCoordinate with its location, and
 * six get-only double properties, dFx through dMzz, return its values.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RAMDATAACCESSLib
{
	/// <summary>
	/// Unlike IPoint.GetCoordinate, GetCoordinate here uses out rather than ref. The caller
	/// therefore need not initialize the struct before the call, and no input value is sent to the
	/// COM side.
	/// </summary>
	[System.Runtime.InteropServices.Guid("2471DAE3-15C6-4CD4-9831-2A89B54E6675")]
	[System.Runtime.InteropServices.TypeIdentifierAttribute]
	[ComImport()]
	public interface IPointLoad
	{
		// Methods:
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		int GetCoordinate(out RAMDATAACCESSLib.SCoordinate pLocation);

		// Properties:

		[DispId(2)]
		double dFx {[MethodImpl(MethodImplOptions.InternalCall)][DispId(2)]get;}

		[DispId(3)]
		double dFy {[MethodImpl(MethodImplOptions.InternalCall)][DispId(3)]get;}

		[DispId(4)]
		double dFz {[MethodImpl(MethodImplOptions.InternalCall)][DispId(4)]get;}

		[DispId(5)]
		double dMxx {[MethodImpl(MethodImplOptions.InternalCall)][DispId(5)]get;}

		[DispId(6)]
		double dMyy {[MethodImpl(MethodImplOptions.InternalCall)][DispId(6)]get;}

		[DispId(7)]
		double dMzz {[MethodImpl(MethodImplOptions.InternalCall)][DispId(7)]get;}

	}
}
