/*
 * Declares the COM base interface for mesh attributes; IFMeshLine extends it, and assignTo
 * attaches an attribute to objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace Lorvilor.LPI
{
    /// <summary>
    /// The GUID and member order tie this definition to the COM type.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("378BD955-2101-12D0-A39E-00A024541529")]
    public interface IFMeshAttr : IFAttribute
    {
        /// <summary>
        /// Only arg1 is required; omitted arguments arrive as missing VARIANTs.
        /// </summary>
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg3, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg4, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg5);
    }
}
