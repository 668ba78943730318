/*
 * Declares a COM interop view of a line mesh attribute that extends IFMeshAttr, with each call
 * forwarded by the runtime to the native interface with this GUID. Generic access goes through
 * getValue and setValue, keyed by variable name with an optional row and units. Typed calls set
 * end releases, element sizes and spacing, and read back mesh divisions and end releases.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [ComImport]
    [Guid("312AD880-1901-12D3-A59E-02A044541529")]
    public interface IFMeshLine: IFMeshAttr
    {
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string getAttributeType();
        [DispId(1610809365)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object getValue([In][MarshalAs(UnmanagedType.BStr)] string varName, [In][Optional][MarshalAs(UnmanagedType.Struct)] object row, [In][Optional][MarshalAs(UnmanagedType.Struct)] object units);
        [DispId(1610809366)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFDispatch setValue([In][MarshalAs(UnmanagedType.BStr)] string varName, [In][MarshalAs(UnmanagedType.Struct)] object value, [In][Optional][MarshalAs(UnmanagedType.Struct)] object row, [In][Optional][MarshalAs(UnmanagedType.Struct)] object units);
        /// <summary>
        /// addElementName returns the base IFMeshAttr type, so using IFMeshLine members on its
        /// result needs a cast.
        /// </summary>
        [DispId(1610874880)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFMeshAttr addElementName([In][MarshalAs(UnmanagedType.BStr)] string elementName);
        [DispId(1610874881)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object getElementNames();
        [DispId(1610940417)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFMeshLine setEndRelease([In][MarshalAs(UnmanagedType.BStr)] string whichEnd, [In][MarshalAs(UnmanagedType.BStr)] string dof, [In][MarshalAs(UnmanagedType.BStr)] string releaseType);
        [DispId(1610940420)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFMeshLine setSize([In][MarshalAs(UnmanagedType.BStr)] string element, [In] double size);
        /// <summary>
        /// nElements and spacing are passed as a plain int and double rather than as VARIANTs.
        /// </summary>
        [DispId(1610940423)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFMeshLine addSpacing([In] int nElements, [In] double spacing);
        /// <summary>
        /// pType is an in/out VARIANT: the caller's value is sent and the callee may replace it, so
        /// read it after the call as well as the returned value.
        /// </summary>
        [DispId(1610940426)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object getMeshDivisions([In][Out][MarshalAs(UnmanagedType.Struct)] ref object pType);
        /// <summary>
        /// getEndRelease returns a plain int, unlike setEndRelease, which returns the interface.
        /// </summary>
        [DispId(1610940427)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int getEndRelease([In][MarshalAs(UnmanagedType.BStr)] string whichEnd, [In][MarshalAs(UnmanagedType.BStr)] string whichDof);
    }
}
