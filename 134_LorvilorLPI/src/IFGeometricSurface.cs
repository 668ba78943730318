/*
 * Declares the COM interface for a geometric surface attribute, which exposes only setValue: it
 * names a variable, takes its value as a VARIANT and accepts an optional row and units.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Lorvilor.LPI
{
    [Guid("214BA981-2100-12A2-A19F-12A147546593")]
    [ComImport]
    public interface IFGeometricSurface : IFGeometric
    {
        [DispId(1610809368)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFDispatch setValue([MarshalAs(UnmanagedType.BStr)][In] string varName, [MarshalAs(UnmanagedType.Struct)][In] object value, [Optional][MarshalAs(UnmanagedType.Struct)][In] object row, [Optional][MarshalAs(UnmanagedType.Struct)][In] object units);
    }
}
