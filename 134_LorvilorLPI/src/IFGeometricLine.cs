/*
 * Declares the COM interface for setting up a geometric line attribute through chained calls.
 * Every setter except setValue returns IFGeometricLine, so settings such as section count,
 * alignments and interpolation can follow each other in one expression. setValue returns
 * IFDispatch instead and sets a named variable. Arguments typed object cross as VARIANTs and
 * strings as BSTRs. Each call runs in the COM object, not in managed code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    /// <summary>
    /// The Guid is the interface ID the runtime asks the COM object for when a reference is cast to
    /// IFGeometricLine, so it has to match the server's definition.
    /// </summary>
    [Guid("214BA981-2100-12A2-A19F-12A147546591")]
    [ComImport]
    public interface IFGeometricLine : IFGeometric
    {
        /// <summary>
        /// Shares its DispId with IFGeometricSurface.setValue. Row and units are optional VARIANTs,
        /// and the IFDispatch result ends a setter chain.
        /// </summary>
        [DispId(1610809368)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFDispatch setValue([MarshalAs(UnmanagedType.BStr)][In] string varName, [MarshalAs(UnmanagedType.Struct)][In] object value, [Optional][MarshalAs(UnmanagedType.Struct)][In] object row, [Optional][MarshalAs(UnmanagedType.Struct)][In] object units);

        [DispId(1610940418)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometricLine setNumberOfSections([In] int nSections);

        [DispId(1610940445)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometricLine setVerticalAlignment([MarshalAs(UnmanagedType.Struct)][In] object vAlign);

        [DispId(1610940446)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometricLine setHorizontalAlignment([MarshalAs(UnmanagedType.Struct)][In] object hAlign);

        [DispId(1610940448)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometricLine setAlignmentSection([In] int section);

        /// <summary>
        /// Takes the shape as a VARIANT together with a distance and a section number;
        /// pFunctionValue is optional.
        /// </summary>
        [DispId(1610940453)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFGeometricLine setInterpolation([MarshalAs(UnmanagedType.Struct)][In] object shapeInterpolation, [In] double distance, [In] int section, [Optional][MarshalAs(UnmanagedType.Struct)][In] object pFunctionValue);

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
        IFGeometricLine setDistanceType([MarshalAs(UnmanagedType.Struct)][In] object distanceType);

        /// <summary>
        /// The library name and type go as BSTRs, sectionName as a VARIANT, and rotation and mirror
        /// as plain ints; section is the only optional argument.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610940475)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFGeometricLine setFromLibrary([MarshalAs(UnmanagedType.BStr)][In] string libraryName, [MarshalAs(UnmanagedType.BStr)][In] string libraryType, [MarshalAs(UnmanagedType.Struct)][In] object sectionName, [In] int rotation, [In] int mirror, [Optional][MarshalAs(UnmanagedType.Struct)][In] object section);
    }
}
