/*
 * A COM collection of IFloorType objects, read by count and index and grown with Add.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace RAMDATAACCESSLib
{
    [ComImport, Guid("0CE2BB50-C577-4EBB-9CC5-60EB55E1F64B")]
    public interface IFloorTypes
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
        int GetCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFloorType GetAt([In] int lIndex);
        /// <summary>
        /// Add sends the floor type name as a BSTR and returns the new IFloorType as an interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFloorType Add([In, MarshalAs(UnmanagedType.BStr)] string strFloorTypeName);
    }
}
