/*
 * A COM-imported interface whose calls reset settings to defaults and switch trimming options,
 * each returning IFGeometryData so calls can be chained, for example setAllDefaults() followed by
 * trimOuterBoundaryOff().
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("378BD850-2300-11D0-A39E-00A024541529")]
	[TypeIdentifier]
	public interface IFGeometryData : IFDispatch
	{
		/// <summary>
		/// Takes no arguments; the returned reference is what further chained calls run on.
		/// </summary>
		[DispId(1610809344)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFGeometryData setAllDefaults();

		[DispId(1610809502)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFGeometryData trimOuterBoundaryOff();

		[DispId(1610809504)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFGeometryData trimDeleteOuterBoundaryOff();

		[DispId(1610809505)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFGeometryData trimDeleteTrimmingLinesOn();
	}
}
