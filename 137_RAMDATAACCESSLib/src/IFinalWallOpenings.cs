/*
 * A read-only COM collection of IFinalWallOpening objects, walked with GetCount and GetAt; each
 * item then yields its vertices through GetOpeningVertices.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace RAMDATAACCESSLib
{
    [ComImport, Guid("EED9A301-D28E-43E1-9850-B1A76D5B52C0")]
    public interface IFinalWallOpenings
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
        int GetCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFinalWallOpening GetAt([In] int lIndex);
    }
}
