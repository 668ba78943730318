/*
 * Declares a COM interface for a local coordinate attribute whose only member of its own attaches
 * it to objects through assignTo.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace Lorvilor.LPI
{
    /// <summary>
    /// ComImport with TypeIdentifier matches this definition to the COM type by GUID, so the GUID
    /// must not change.
    /// </summary>
    [ComImport]
    [Guid("489BD954-2101-13D0-A29E-17A054741529")]
    [TypeIdentifier]
    public interface IFLocalCoord : IFAttribute
    {
        /// <summary>
        /// arg1 is required and up to four more optional VARIANTs may follow.
        /// </summary>
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg3, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg4, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg5);
    }
}
