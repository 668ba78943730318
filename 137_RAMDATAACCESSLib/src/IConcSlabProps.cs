/*
 * A COM-side collection of IConcSlabProp objects, grown with Add and read back through GetCount
 * and GetAt.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace RAMDATAACCESSLib
{
    [ComImport, Guid("C66DBBBE-20AD-4C24-80C0-F1748C9094DF")]
    public interface IConcSlabProps
    {
        /// <summary>
        /// Add sends the name as a BSTR and both doubles by value, and hands back the new entry as
        /// a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IConcSlabProp Add([In, MarshalAs(UnmanagedType.BStr)] string bstSlabName, [In] double dThick, [In] double dSelfWeight);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
        int GetCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IConcSlabProp GetAt([In] int lIndex);
    }
}
