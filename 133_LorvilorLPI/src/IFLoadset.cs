/*
 * Declares a COM interface for a load set, exposing its name and whether it needs associated
 * values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace Lorvilor.LPI
{
    [ComImport]
    [Guid("256CB230-2101-45A2-B29F-25A9D35334C8")]
    [TypeIdentifier]
    public interface IFLoadset : IFDispatch
    {
        /// <summary>
        /// The BSTR result arrives as a managed string.
        /// </summary>
        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getName();

        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool needsAssociatedValues();
    }
}
