/*
 * Declares the COM interface for a named object set, adding to IFObjectSet a call that returns the
 * group's name as a BSTR string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [Guid("378BD830-2100-11D0-A39E-00A024541529")]
    [ComImport]
    public interface IFGroup : IFObjectSet
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1611005958)]
        string getName();
    }
}
