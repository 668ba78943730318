/*
 * COM collection of ISurfaceLoadSet objects that can be counted, read by index and extended with
 * Add.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RAMDATAACCESSLib
{
	[System.Runtime.InteropServices.Guid("189553A8-D5AD-4BEF-8200-EC1FE5B51DFD")]
	[System.Runtime.InteropServices.TypeIdentifierAttribute]
	[ComImport()]
	public interface ISurfaceLoadSets
	{
		// Methods:
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		int GetCount();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISurfaceLoadSet GetAt([In]int lIndex);

		/// <summary>
		/// Add takes a property set ID and a point count instead of coordinates. The coordinates
		/// themselves are handled through the returned set's GetPoints and SetPoints.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISurfaceLoadSet Add([In]int lPropSetID, [In]int lNumPoints);

	}
}
