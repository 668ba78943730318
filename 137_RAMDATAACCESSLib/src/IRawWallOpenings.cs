/*
 * COM collection of IRawWallOpening objects that can be counted, read by index and extended with
 * Add.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RAMDATAACCESSLib
{
	[System.Runtime.InteropServices.Guid("CA11A7EC-617F-481A-BF06-0E7B3D0DA77A")]
	[System.Runtime.InteropServices.TypeIdentifierAttribute]
	[ComImport()]
	public interface IRawWallOpenings
	{
		// Methods:
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		int GetCount();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRawWallOpening GetAt([In]int lIndex);

		/// <summary>
		/// Add places an opening from a reference corner given as an EDA_MEMBER_LOC. The horizontal
		/// and vertical locations, width and height are all passed as doubles.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRawWallOpening Add([In]EDA_MEMBER_LOC eRefCorner, [In]double dHorizontalLoc, [In]double dVerticalLoc, [In]double dOpeningWidth, [In]double dOpeningHeight);

	}
}
