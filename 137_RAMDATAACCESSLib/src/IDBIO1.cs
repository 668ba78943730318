/*
 * Opens, creates, saves and closes a database through COM. LoadDataBase2 and CreateNewDatabase2
 * take a name and a user ID as BSTRs, and the other two methods take no arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace RAMDATAACCESSLib
{
    [ComImport, Guid("D85A839E-2BFA-4FDD-A33B-D7CA9B4216EC")]
    public interface IDBIO1
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
        void CloseDatabase();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
        void SaveDatabase();
        /// <summary>
        /// The int is the method's own return value, not an HRESULT: a failing HRESULT surfaces as
        /// a COMException before any value is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(14)]
        int LoadDataBase2([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrUserID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(15)]
        int CreateNewDatabase2([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] EUnits EUnits, [In, MarshalAs(UnmanagedType.BStr)] string bstrUserID);
    }
}
