/*
 * COM collection of ISurfaceLoadPropertySet objects that can be counted, read by index, or
 * extended with Add. Add takes a label as a BSTR and returns an ISurfaceLoadPropertySet.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RAMDATAACCESSLib
{
	[System.Runtime.InteropServices.Guid("855FAFFE-2D09-470F-BA3A-56EF52A66606")]
	[System.Runtime.InteropServices.TypeIdentifierAttribute]
	[ComImport()]
	public interface ISurfaceLoadPropertySets
	{
		// Methods:
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		int GetCount();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISurfaceLoadPropertySet GetAt([In]int lIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISurfaceLoadPropertySet Add([In][MarshalAs(UnmanagedType.BStr)]string bstrLabel);

	}
}
