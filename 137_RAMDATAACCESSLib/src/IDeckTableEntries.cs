/*
 * A read-only COM collection of IDeckTableEntry objects, walked with GetCount and GetAt; neither
 * method has a managed body, so the runtime forwards both calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace RAMDATAACCESSLib
{
    [ComImport, Guid("387E3877-515A-4FCA-9FCD-39219BB1DB5E")]
    public interface IDeckTableEntries
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
        int GetCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDeckTableEntry GetAt([In] int lIndex);
    }
}
