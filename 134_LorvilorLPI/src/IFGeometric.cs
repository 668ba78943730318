/*
 * Declares a COM-imported interface that adds to IFAttribute one late-bound call returning the
 * attribute type as a string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [Guid("325BA981-2100-12A2-A19F-13B147546591")]
    [ComImport]
    public interface IFGeometric : IFAttribute
    {
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string getAttributeType();
    }
}
