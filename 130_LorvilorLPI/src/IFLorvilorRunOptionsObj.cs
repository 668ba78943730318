/*
 * Declares a COM interop view of run options with a single call, setAllDefaults, whose result is
 * typed as the same interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [ComImport]
    [Guid("135CC261-1901-12A3-A26F-17A6871276C9")]
    public interface IFLorvilorRunOptionsObj: IFDispatch
    {
        [DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFLorvilorRunOptionsObj setAllDefaults();
    }
}
