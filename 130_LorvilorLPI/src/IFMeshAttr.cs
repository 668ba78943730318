/*
 * Declares the COM interop mesh attribute interface that IFMeshLine extends. It declares assignTo,
 * with one required and four optional VARIANT arguments, under the same DispId that the loading
 * interfaces use.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [ComImport]
    [Guid("378BD955-1901-12D0-A39E-00A024541529")]
    public interface IFMeshAttr: IFAttribute
    {
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFObjectSet assignTo([In][MarshalAs(UnmanagedType.Struct)] object arg1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg2, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg3, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg4, [In][Optional][MarshalAs(UnmanagedType.Struct)] object arg5);
    }
}
