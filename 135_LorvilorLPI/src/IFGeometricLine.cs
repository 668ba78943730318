/*
 * A COM interface for a line attribute that is set up through setter calls, each returning
 * IFGeometricLine, so calls can be chained on the returned reference. Values cross the boundary as
 * VARIANTs (object) or BSTRs (string). Several getters return results through ref parameters that
 * the caller supplies and then reads. The generic getValue and setValue members reach named
 * variables, with optional row and units arguments. Because the interface is COM-imported, the
 * order of member declarations maps to vtable slots, so inserting or reordering members sends
 * calls to the wrong methods.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("214BA981-2300-12A2-A19F-12A147546591")]
	[TypeIdentifier]
	public interface IFGeometricLine : IFGeometric
	{
		/// <summary>
		/// getValue and setValue use the same DispIds as the same-named members of IFLoading and
		/// IFGeometricSurface, so late-bound calls by ID reach the same dispatch members.
		/// </summary>
		[DispId(1610809367)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getValue([In][MarshalAs(UnmanagedType.BStr)] string varName, [In][Optional][MarshalAs(UnmanagedType.Struct)] object row, [In][Optional][MarshalAs(UnmanagedType.Struct)] object units);

		[DispId(1610809368)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFAttribute setValue([In][MarshalAs(UnmanagedType.BStr)] string varName, [In][MarshalAs(UnmanagedType.Struct)] object value, [In][Optional][MarshalAs(UnmanagedType.Struct)] object row, [In][Optional][MarshalAs(UnmanagedType.Struct)] object units);

		[DispId(1610809379)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		long getID();

		[DispId(1610940418)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFGeometricLine setNumberOfSections([In] int nSections);

		/// <summary>
		/// Both coordinate arguments are ref VARIANTs: pass variables in and read the values
		/// written back after the call; section may be omitted.
		/// </summary>
		[DispId(1610940437)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void getFibrePosition([In][MarshalAs(UnmanagedType.BStr)] string fibreName, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object localCoordz, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object localCoordy, [In][Optional][MarshalAs(UnmanagedType.Struct)] object section);

		[DispId(1610940445)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFGeometricLine setVerticalAlignment([In][MarshalAs(UnmanagedType.Struct)] object vAlign);

		[DispId(1610940446)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFGeometricLine setHorizontalAlignment([In][MarshalAs(UnmanagedType.Struct)] object hAlign);

		[DispId(1610940448)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFGeometricLine setAlignmentSection([In] int section);

		/// <summary>
		/// Only pFunctionValue may be left out; shapeInterpolation travels as a VARIANT, distance
		/// as a double and section as an int.
		/// </summary>
		[DispId(1610940453)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFGeometricLine setInterpolation([In][MarshalAs(UnmanagedType.Struct)] object shapeInterpolation, [In] double distance, [In] int section, [In][Optional][MarshalAs(UnmanagedType.Struct)] object pFunctionValue);

		[DispId(1610940455)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFGeometricLine setMultipleVarying([In] bool bMultipleVarying);

		[DispId(1610940456)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFGeometricLine setSpecifyInterp([In] bool bSpecifyInterp);

		[DispId(1610940457)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFGeometricLine setEqualSpacing([In] bool bEqualSpacing);

		[DispId(1610940458)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFGeometricLine setSymmetry([In] bool bSymmetry);

		[DispId(1610940459)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFGeometricLine setDistanceType([In][MarshalAs(UnmanagedType.Struct)] object distanceType);

		/// <summary>
		/// Rotation and mirror are plain ints, sectionName is a VARIANT, and section is optional.
		/// </summary>
		[DispId(1610940475)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFGeometricLine setFromLibrary([In][MarshalAs(UnmanagedType.BStr)] string libraryName, [In][MarshalAs(UnmanagedType.BStr)] string libraryType, [In][MarshalAs(UnmanagedType.Struct)] object sectionName, [In] int rotation, [In] int mirror, [In][Optional][MarshalAs(UnmanagedType.Struct)] object section);

		/// <summary>
		/// Counterpart of getEccentricityOrigin: the y and z types are required and the two fibre
		/// arguments are optional.
		/// </summary>
		[DispId(1610940517)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFGeometricLine setEccentricityOrigin([In][MarshalAs(UnmanagedType.Struct)] object yType, [In][MarshalAs(UnmanagedType.Struct)] object zType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object yFibre, [In][Optional][MarshalAs(UnmanagedType.Struct)] object zFibre);

		/// <summary>
		/// All four values come back through ref VARIANTs, in the same argument order as
		/// setEccentricityOrigin.
		/// </summary>
		[DispId(1610940518)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void getEccentricityOrigin([In][Out][MarshalAs(UnmanagedType.Struct)] ref object yType, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object zType, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object yFibre, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object zFibre);
	}
}
