/*
 * Declares more COM interfaces for the same server: a run options object, a local coordinate
 * attribute, and a mesh attribute with a line specialisation. Every method is forwarded by
 * dispatch id, and IFLocalCoord and IFMeshAttr repeat the assignTo signature. IFMeshLine adds
 * value access by name, element names, end releases, and mesh sizing and spacing. Most of its
 * setters return IFMeshLine so calls can chain, but addElementName returns the base IFMeshAttr and
 * setValue returns IFDispatch.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [ComImport]
    [Guid("135CC261-1800-12A3-A26F-17A6871276C9")]
    [TypeIdentifier]
    public interface IFLorvilorRunOptionsObj : IFDispatch
    {
        /// <summary>
        /// The return type is the interface itself, so further option calls can be chained on the
        /// result of setAllDefaults.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLorvilorRunOptionsObj setAllDefaults();
    }

    [ComImport]
    [TypeIdentifier]
    [Guid("489BD954-1800-13D0-A29E-17A054741529")]
    public interface IFLocalCoord : IFAttribute
    {
        /// <summary>
        /// Only arg1 is required; omitted optional arguments arrive at the server as missing
        /// VARIANT parameters.
        /// </summary>
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [Optional][In][MarshalAs(UnmanagedType.Struct)] object arg2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg3, [In][MarshalAs(UnmanagedType.Struct)][Optional] object arg4, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg5);
    }

    [Guid("378BD955-1800-12D0-A39E-00A024541529")]
    [ComImport]
    [TypeIdentifier]
    public interface IFMeshAttr : IFAttribute
    {
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg2, [MarshalAs(UnmanagedType.Struct)][Optional][In] object arg3, [In][MarshalAs(UnmanagedType.Struct)][Optional] object arg4, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg5);
    }

    /// <summary>
    /// IFMeshLine extends IFMeshAttr and so reaches assignTo through it; a line mesh attribute can
    /// be used wherever an IFMeshAttr is expected.
    /// </summary>
    [ComImport]
    [Guid("312AD880-1800-12D3-A59E-02A044541529")]
    [TypeIdentifier]
    public interface IFMeshLine : IFMeshAttr
    {
        [DispId(1610809360)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getAttributeType();

        /// <summary>
        /// getValue mirrors setValue: a BSTR name, optional row and units, and a VARIANT result
        /// that the caller must unbox or cast to the type it expects.
        /// </summary>
        [DispId(1610809365)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getValue([In][MarshalAs(UnmanagedType.BStr)] string varName, [In][Optional][MarshalAs(UnmanagedType.Struct)] object row, [In][MarshalAs(UnmanagedType.Struct)][Optional] object units);

        [DispId(1610809366)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFDispatch setValue([In][MarshalAs(UnmanagedType.BStr)] string varName, [In][MarshalAs(UnmanagedType.Struct)] object value, [In][MarshalAs(UnmanagedType.Struct)][Optional] object row, [In][Optional][MarshalAs(UnmanagedType.Struct)] object units);

        /// <summary>
        /// The return is IFMeshAttr, not IFMeshLine, so chaining into setSize or addSpacing needs a
        /// cast first.
        /// </summary>
        [DispId(1610874880)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFMeshAttr addElementName([In][MarshalAs(UnmanagedType.BStr)] string elementName);

        /// <summary>
        /// The names come back as an untyped VARIANT, and its element type is not declared here.
        /// </summary>
        [DispId(1610874881)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getElementNames();

        /// <summary>
        /// All three strings are required BSTRs; none can be omitted.
        /// </summary>
        [DispId(1610940417)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFMeshLine setEndRelease([In][MarshalAs(UnmanagedType.BStr)] string whichEnd, [In][MarshalAs(UnmanagedType.BStr)] string dof, [MarshalAs(UnmanagedType.BStr)][In] string releaseType);

        /// <summary>
        /// size is passed as a native double by value, not as a VARIANT.
        /// </summary>
        [DispId(1610940420)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFMeshLine setSize([In][MarshalAs(UnmanagedType.BStr)] string element, [In] double size);

        [DispId(1610940423)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFMeshLine addSpacing([In] int nElements, [In] double spacing);

        /// <summary>
        /// pType is passed by reference in both directions: the caller's value goes in and the
        /// server may overwrite it, so read it after the call. The divisions themselves are
        /// returned as a VARIANT.
        /// </summary>
        [DispId(1610940426)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getMeshDivisions([In][Out] ref int pType);

        /// <summary>
        /// The end and the degree of freedom are named by BSTRs in the same order as the first two
        /// arguments of setEndRelease, and the result comes back as a plain int.
        /// </summary>
        [DispId(1610940427)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int getEndRelease([In][MarshalAs(UnmanagedType.BStr)] string whichEnd, [In][MarshalAs(UnmanagedType.BStr)] string whichDof);
    }
}
