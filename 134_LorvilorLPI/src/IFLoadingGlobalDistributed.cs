/*
 * Declares the COM import interface for a global distributed loading. Besides the restated
 * assignTo and getID, it adds setGlobalDistributed. Unlike the other loading setters, that method
 * takes a leading string before its VARIANT components.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Lorvilor.LPI;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("214BA981-2100-12A2-A19F-02A1475466A2")]
	[TypeIdentifier]
	public interface IFLoadingGlobalDistributed : IFLoading
	{
		[DispId(1610809364)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new IFObjectSet assignTo([In] [MarshalAs(UnmanagedType.Struct)] object arg1, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg3, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg4, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object arg5);

		/// <summary>
		/// Returns an int directly rather than a VARIANT, and keeps the dispatch id that getID has
		/// in the sibling interfaces.
		/// </summary>
		[DispId(1610809379)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new int getID();

        /// <summary>
        /// type is marshalled as a BSTR and is required, as are wx and wy. wz through porePressire
        /// are optional, so trailing values can be left out.
        /// </summary>
        [DispId(1610940416)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFLoadingGlobalDistributed setGlobalDistributed([In][MarshalAs(UnmanagedType.BStr)] string type, [In][MarshalAs(UnmanagedType.Struct)] object wx, [In][MarshalAs(UnmanagedType.Struct)] object wy, [In][MarshalAs(UnmanagedType.Struct)][Optional] object wz, [In][MarshalAs(UnmanagedType.Struct)][Optional] object mx, [In][MarshalAs(UnmanagedType.Struct)][Optional] object my, [In][MarshalAs(UnmanagedType.Struct)][Optional] object mz, [In][MarshalAs(UnmanagedType.Struct)][Optional] object loof1, [In][MarshalAs(UnmanagedType.Struct)][Optional] object loof2, [In][MarshalAs(UnmanagedType.Struct)][Optional] object keepGlobal, [In][MarshalAs(UnmanagedType.Struct)][Optional] object porePressire);
    }
}
