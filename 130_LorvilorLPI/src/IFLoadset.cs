/*
 * Declares a COM interop view of a load set that reports its name as a BSTR and whether it needs
 * associated values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [ComImport]
    [Guid("256CB230-1901-45A2-B29F-25A9D35334C8")]
    public interface IFLoadset: IFDispatch
    {
        [DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string getName();
        /// <summary>
        /// bool in a COM interface is marshalled as VARIANT_BOOL by default.
        /// </summary>
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool needsAssociatedValues();
    }
}
