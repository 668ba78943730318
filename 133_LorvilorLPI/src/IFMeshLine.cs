/*
 * Declares a COM interface for a line mesh attribute, built on IFMeshAttr. Values are read and
 * written by variable name through getValue and setValue, elements are listed with addElementName,
 * and end releases, sizes and spacings are set by calls that return the interface for chaining.
 * Every call goes through the host object's vtable, so member order must be kept.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace Lorvilor.LPI
{
    /// <summary>
    /// TypeIdentifier with this GUID matches the local definition to the COM type.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("312AD880-2101-12D3-A59E-02A044541529")]
    public interface IFMeshLine : IFMeshAttr
    {
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getAttributeType();

        /// <summary>
        /// row and units are optional, and the result is an untyped VARIANT that the caller must
        /// cast.
        /// </summary>
        [DispId(1610809367)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getValue([In][MarshalAs(UnmanagedType.BStr)] string varName, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object row, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object units);

        /// <summary>
        /// Returns IFDispatch, so chaining into IFMeshLine members needs a cast.
        /// </summary>
        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFDispatch setValue([In][MarshalAs(UnmanagedType.BStr)] string varName, [In][MarshalAs(UnmanagedType.Struct)] object value, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object row, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object units);

        /// <summary>
        /// Returns the base IFMeshAttr rather than IFMeshLine, so setSize or addSpacing cannot be
        /// chained onto it without a cast.
        /// </summary>
        [DispId(1610874880)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFMeshAttr addElementName([In][MarshalAs(UnmanagedType.BStr)] string elementName);

        /// <summary>
        /// The names come back as one VARIANT the caller must unpack.
        /// </summary>
        [DispId(1610874881)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getElementNames();

        /// <summary>
        /// whichEnd, dof and releaseType are required BSTR strings, while fixityValue is optional.
        /// </summary>
        [DispId(1610940417)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFMeshLine setEndRelease([In][MarshalAs(UnmanagedType.BStr)] string whichEnd, [In][MarshalAs(UnmanagedType.BStr)] string dof, [In][MarshalAs(UnmanagedType.BStr)] string releaseType, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object fixityValue);

        [DispId(1610940420)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFMeshLine setSize([In][MarshalAs(UnmanagedType.BStr)] string element, [In] double size);

        /// <summary>
        /// nElements crosses as a 32-bit int and spacing as a double, with no range check on the
        /// managed side.
        /// </summary>
        [DispId(1610940423)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFMeshLine addSpacing([In] int nElements, [In] double spacing);

        /// <summary>
        /// pType is passed by reference in both directions, so the COM side can write a value back
        /// into the caller's variable alongside the returned divisions.
        /// </summary>
        [DispId(1610940426)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getMeshDivisions([In][Out][MarshalAs(UnmanagedType.Struct)] ref object pType);

        /// <summary>
        /// fixityValue is an optional by-reference VARIANT that the COM side can fill in, while the
        /// int is the method's direct result.
        /// </summary>
        [DispId(1610940427)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int getEndRelease([In][MarshalAs(UnmanagedType.BStr)] string whichEnd, [In][MarshalAs(UnmanagedType.BStr)] string whichDof, [In][Out][Optional][MarshalAs(UnmanagedType.Struct)] ref object fixityValue);
    }
}
