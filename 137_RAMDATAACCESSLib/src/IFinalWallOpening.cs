/*
 * Gives the vertices of one final wall opening as an IPoints object, fetched from the COM side by
 * GetOpeningVertices.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace RAMDATAACCESSLib
{
    [ComImport, Guid("3869EBE4-2AD2-4A42-B31E-CA1FF5E25031")]
    public interface IFinalWallOpening
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPoints GetOpeningVertices();
    }
}
