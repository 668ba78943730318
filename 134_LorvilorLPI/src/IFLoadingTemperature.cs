/*
 * Declares the COM import interface for a temperature loading. Unlike the other loadings here, it
 * has no typed setter, so values are written by name through setValue.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Lorvilor.LPI;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("214BA981-2100-12A2-A19F-12A1475469A3")]
	[TypeIdentifier]
	public interface IFLoadingTemperature : IFLoading
	{
		[DispId(1610809364)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new IFObjectSet assignTo([In] [MarshalAs(UnmanagedType.Struct)] object arg1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg3, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg4, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg5);

        /// <summary>
        /// varName is marshalled as a BSTR and value as a VARIANT, and row and units are optional
        /// VARIANTs. The result is typed as the base IFDispatch, so a caller who needs
        /// IFLoadingTemperature again must cast it.
        /// </summary>
        [DispId(1610809368)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IFDispatch setValue(
            [In] [MarshalAs(UnmanagedType.BStr)] string varName, 
            [In] [MarshalAs(UnmanagedType.Struct)] object value, 
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object row, 
            [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object units);

		[DispId(1610809379)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new int getID();
    }
}
