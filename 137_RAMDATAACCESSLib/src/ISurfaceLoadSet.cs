/*
 * Links to a property set through the writable lPropertySetUID and carries a read-only lUID. It
 * exchanges its points as an IPoints collection: GetPoints returns one, and SetPoints hands one to
 * the COM object and returns an int.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RAMDATAACCESSLib
{
	[System.Runtime.InteropServices.Guid("ABA87C41-02B5-4A93-8D34-08B723F4D36B")]
	[System.Runtime.InteropServices.TypeIdentifierAttribute]
	[ComImport()]
	public interface ISurfaceLoadSet
	{
		// Properties:

		[DispId(1)]
		int lPropertySetUID {[MethodImpl(MethodImplOptions.InternalCall)][DispId(1)]get;
			[MethodImpl(MethodImplOptions.InternalCall)][DispId(1)][param: In]set;
		}

		[DispId(2)]
		int lUID {[MethodImpl(MethodImplOptions.InternalCall)][DispId(2)]get;}

		// Methods:
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPoints GetPoints();

		/// <summary>
		/// The IPoints argument is marshaled as a COM interface pointer, so the collection itself
		/// is passed rather than a managed copy of its points.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		int SetPoints([In][MarshalAs(UnmanagedType.Interface)]RAMDATAACCESSLib.IPoints pIPoints);

	}
}
