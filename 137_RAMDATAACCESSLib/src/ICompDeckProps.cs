/*
 * Exposes a COM-side collection of ICompDeckProp objects. GetCount and GetAt read it, and Add2
 * appends one built from a label, a deck type string and two doubles. No method has a managed
 * body, so the runtime forwards each call to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace RAMDATAACCESSLib
{
    [ComImport, Guid("D0B31684-5592-4F79-B584-A6845706E80B")]
    public interface ICompDeckProps
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
        int GetCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICompDeckProp GetAt([In] int lIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICompDeckProp Add2([In, MarshalAs(UnmanagedType.BStr)] string bstLabel, [In, MarshalAs(UnmanagedType.BStr)] string bstDeckType, [In] double dThickAboveFlutes, [In] double dStudLength);
    }
}
