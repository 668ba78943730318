/*
 * Declares a COM interface for a run-options object with a single call that restores its default
 * settings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace Lorvilor.LPI
{
    [ComImport]
    [Guid("135CC261-2101-12A3-A26F-17A6871276C9")]
    [TypeIdentifier]
    public interface IFLorvilorRunOptionsObj : IFDispatch
    {
        /// <summary>
        /// Returns the same interface, so further calls can be chained after the reset.
        /// </summary>
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLorvilorRunOptionsObj setAllDefaults();
    }
}
