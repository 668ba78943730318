/*
 * Collection interface over INonCompDeckProp objects. GetCount gives the number of entries, GetAt
 * fetches one by index, and Add takes a label and returns an INonCompDeckProp.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RAMDATAACCESSLib
{
	[System.Runtime.InteropServices.Guid("8C3ECA37-ED91-470F-B0A2-F4999CCCFBC0")]
	[System.Runtime.InteropServices.TypeIdentifierAttribute]
	[ComImport()]
	public interface INonCompDeckProps
	{
		// Methods:
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		int GetCount();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RAMDATAACCESSLib.INonCompDeckProp GetAt([In]int lIndex);

		/// <summary>
		/// The label is marshaled as a BSTR, and the result comes back as a COM interface pointer
		/// wrapped for managed use.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		INonCompDeckProp Add([In][MarshalAs(UnmanagedType.BStr)]string strLabel);

	}
}
