/*
 * Exposes one COM method, GetDeckTableEntries, with dispatch id 33. It returns an
 * IDeckTableEntries interface pointer wrapped for managed use.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RAMDATAACCESSLib
{
	[System.Runtime.InteropServices.Guid("C4CC3B61-CD24-44C1-B056-F44C48B4C806")]
	[System.Runtime.InteropServices.TypeIdentifierAttribute]
	[ComImport()]
	public interface ISteelCriteria
	{
		// Methods:

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(33)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RAMDATAACCESSLib.IDeckTableEntries GetDeckTableEntries();

	}
}
