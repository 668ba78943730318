/*
 * Declares, as a COM interface bound by its Guid, a line geometric attribute that is configured
 * through a chain of setters. Every setter except setValue returns IFGeometricLine, so calls can
 * be strung together on the returned object, for example setNumberOfSections(2) and then
 * setAlignmentSection(1). Calls go through the COM runtime, and each DispId must equal the one the
 * server publishes for that member, because late-bound callers find the member by that number.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI;

[Guid("214BA981-1901-12A2-A19F-12A147546591")]
[ComImport]
[TypeIdentifier]
public interface IFGeometricLine : IFGeometric
{
	/// <summary>
	/// Uses the same DispId as setValue on IFGeometricSurface. value, row and units travel as
	/// VARIANTs, and when row or units is left out in C#, the runtime sends a missing-parameter
	/// VARIANT rather than null. It returns the base IFDispatch, not IFGeometricLine, so continuing
	/// a chain of line setters after it needs a cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809366)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFDispatch setValue([In][MarshalAs(UnmanagedType.BStr)] string varName, [In][MarshalAs(UnmanagedType.Struct)] object value, [Optional][In][MarshalAs(UnmanagedType.Struct)] object row, [Optional][In][MarshalAs(UnmanagedType.Struct)] object units);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940418)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFGeometricLine setNumberOfSections([In] int nSections);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940444)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFGeometricLine setVerticalAlignment([In][MarshalAs(UnmanagedType.Struct)] object vAlign);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940445)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFGeometricLine setHorizontalAlignment([In][MarshalAs(UnmanagedType.Struct)] object hAlign);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940447)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFGeometricLine setAlignmentSection([In] int section);

	/// <summary>
	/// Takes the interpolation choice and the optional function value as VARIANTs, but distance and
	/// section as a plain double and int, so those two must always be supplied; only pFunctionValue
	/// may be left out.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940452)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFGeometricLine setInterpolation([In][MarshalAs(UnmanagedType.Struct)] object shapeInterpolation, [In] double distance, [In] int section, [Optional][In][MarshalAs(UnmanagedType.Struct)] object pFunctionValue);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940454)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFGeometricLine setMultipleVarying([In] bool bMultipleVarying);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940455)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFGeometricLine setSpecifyInterp([In] bool bSpecifyInterp);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940456)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFGeometricLine setEqualSpacing([In] bool bEqualSpacing);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940457)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFGeometricLine setSymmetry([In] bool bSymmetry);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940458)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFGeometricLine setDistanceType([In][MarshalAs(UnmanagedType.Struct)] object distanceType);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940474)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IFGeometricLine setFromLibrary([In][MarshalAs(UnmanagedType.BStr)] string libraryName, [In][MarshalAs(UnmanagedType.BStr)] string libraryType, [In][MarshalAs(UnmanagedType.Struct)] object sectionName, [In] int rotation, [In] int mirror, [Optional][In][MarshalAs(UnmanagedType.Struct)] object section);
}
