/*
 * Editable COM list of IPoint objects. Callers read it with GetCount and GetAt, append with Add,
 * insert at an index with InsertAt or InsertAt2, and remove by index with Delete.
 */
using System;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RAMDATAACCESSLib
{
	[System.Runtime.InteropServices.Guid("3A76E53A-527C-4350-8256-A77BAEE868AF")]
	[System.Runtime.InteropServices.TypeIdentifierAttribute]
	[ComImport()]
	public interface IPoints
	{
		// Methods:
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		int GetCount();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPoint GetAt([In]int lIndex);

		/// <summary>
		/// The SCoordinate is passed by value and marked In, so nothing the COM side does to it
		/// flows back to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPoint Add([In]RAMDATAACCESSLib.SCoordinate Point);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPoint InsertAt([In]int lIndex, [In]RAMDATAACCESSLib.SCoordinate Point);

		/// <summary>
		/// Delete returns an int, not the removed point.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		int Delete([In]int lIndex);

		/// <summary>
		/// Like InsertAt, but takes the coordinate as three separate doubles rather than an
		/// SCoordinate struct.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPoint InsertAt2([In]int lIndex, [In]double dX, [In]double dY, [In]double dZ);

	}
}
