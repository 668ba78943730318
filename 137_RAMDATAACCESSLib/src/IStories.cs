/*
 * COM collection of IStory objects. GetCount counts them, GetAt reads one by index, and Add
 * creates one.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RAMDATAACCESSLib
{
	[System.Runtime.InteropServices.Guid("8CB97ABE-7994-4538-AF7F-BA60F12D5906")]
	[System.Runtime.InteropServices.TypeIdentifierAttribute]
	[ComImport()]
	public interface IStories
	{
		// Methods:
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		int GetCount();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IStory GetAt([In]int lIndex);

		/// <summary>
		/// Add refers to the floor type by its integer ID and takes a name, marshaled as a BSTR,
		/// plus a floor height as a double.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IStory Add([In]int lFlrTypeID, [In][MarshalAs(UnmanagedType.BStr)]string bstrStoryName, [In]double dFloorHeight);

	}
}
