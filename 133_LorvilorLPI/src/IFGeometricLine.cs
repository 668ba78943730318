/*
 * Declares the COM interface for a geometric line attribute, matched to the native type by its
 * GUID. Apart from setValue, every method returns IFGeometricLine, so sections, alignment,
 * interpolation, spacing and library settings can be set in one chained call sequence. Non-string
 * values travel as VARIANTs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[TypeIdentifier]
	[ComImport]
	[Guid("214BA981-2101-12A2-A19F-12A147546591")]
	public interface IFGeometricLine : IFGeometric
	{
		/// <summary>
		/// Only varName and value are required; when row or units are left out, C# passes a
		/// missing-parameter marker in their place. The result is a plain IFDispatch, so chaining
		/// stops here.
		/// </summary>
		[DispId(1610809368)]
		IFDispatch setValue([In] [MarshalAs(UnmanagedType.BStr)] string varName, [In] [MarshalAs(UnmanagedType.Struct)] object value, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object row, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object units);

		[DispId(1610940418)]
		IFGeometricLine setNumberOfSections([In] int nSections);

		[DispId(1610940445)]
		IFGeometricLine setVerticalAlignment([In] [MarshalAs(UnmanagedType.Struct)] object vAlign);

		[DispId(1610940446)]
		IFGeometricLine setHorizontalAlignment([In] [MarshalAs(UnmanagedType.Struct)] object hAlign);

		[DispId(1610940448)]
		IFGeometricLine setAlignmentSection([In] int section);

		/// <summary>
		/// Takes a shape VARIANT, a distance and a section index; the function value VARIANT may be
		/// omitted.
		/// </summary>
		[DispId(1610940453)]
		IFGeometricLine setInterpolation([In] [MarshalAs(UnmanagedType.Struct)] object shapeInterpolation, [In] double distance, [In] int section, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object pFunctionValue);

		[DispId(1610940455)]
		IFGeometricLine setMultipleVarying([In] bool bMultipleVarying);

		[DispId(1610940456)]
		IFGeometricLine setSpecifyInterp([In] bool bSpecifyInterp);

		[DispId(1610940457)]
		IFGeometricLine setEqualSpacing([In] bool bEqualSpacing);

		[DispId(1610940458)]
		IFGeometricLine setSymmetry([In] bool bSymmetry);

		[DispId(1610940459)]
		IFGeometricLine setDistanceType([In] [MarshalAs(UnmanagedType.Struct)] object distanceType);

		/// <summary>
		/// Library name and type go as BSTRs, while rotation and mirror are plain ints; the
		/// trailing section VARIANT is optional.
		/// </summary>
		[DispId(1610940475)]
		IFGeometricLine setFromLibrary([In] [MarshalAs(UnmanagedType.BStr)] string libraryName, [In] [MarshalAs(UnmanagedType.BStr)] string libraryType, [In] [MarshalAs(UnmanagedType.Struct)] object sectionName, [In] int rotation, [In] int mirror, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object section);
	}
}
