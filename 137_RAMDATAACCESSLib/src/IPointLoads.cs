/*
 * Indexed COM collection of IPointLoad objects that has no Add, so through this interface callers
 * can only count the loads with GetCount and read them with GetAt.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RAMDATAACCESSLib
{
	[System.Runtime.InteropServices.Guid("7BC0870B-5060-4854-B368-DFD55153F6E8")]
	[System.Runtime.InteropServices.TypeIdentifierAttribute]
	[ComImport()]
	public interface IPointLoads
	{
		// Methods:
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		int GetCount();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RAMDATAACCESSLib.IPointLoad GetAt([In]int lIndex);

	}
}
