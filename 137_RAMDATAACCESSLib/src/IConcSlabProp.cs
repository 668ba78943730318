/*
 * Wraps one COM concrete slab property with a read-only lUID and a writable strLabel and
 * dThickness, each call forwarded by the runtime.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace RAMDATAACCESSLib
{
    [ComImport, Guid("576DB6D1-1C2D-4141-9129-DF4688A40A69")]
    public interface IConcSlabProp
    {
        [DispId(1)]
        int lUID { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The getter and the setter each take their own vtable slot in the order declared, so
        /// swapping them or moving this property breaks every later call; the string crosses as a
        /// BSTR both ways.
        /// </summary>
        [DispId(2)]
        string strLabel { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        double dThickness { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [param: In] [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
    }
}
