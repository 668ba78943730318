/*
 * Declares a COM interface of option calls that each return IFGeometryData, so a caller can reset
 * the defaults with setAllDefaults and then switch individual trimming options in one chained
 * expression.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI;

[Guid("378BD850-1901-11D0-A39E-00A024541529")]
[ComImport]
[TypeIdentifier]
public interface IFGeometryData : IFDispatch
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809344)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFGeometryData setAllDefaults();

	/// <summary>
	/// None of the trim calls take arguments; each call's name gives the option it sets and whether
	/// it turns it on or off.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809500)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFGeometryData trimOuterBoundaryOff();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809502)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFGeometryData trimDeleteOuterBoundaryOff();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809503)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFGeometryData trimDeleteTrimmingLinesOn();
}
