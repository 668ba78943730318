/*
 * Represents one story in the COM model and is the entry point to what it contains. Separate
 * getters return the beam, column, wall, vertical brace and horizontal brace collections, and
 * GetFloorType returns the story's floor type. The story also carries a read-only lUID and
 * dElevation, while its label and floor height can be changed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RAMDATAACCESSLib
{
	[System.Runtime.InteropServices.Guid("F7F7336C-DF50-486B-8211-40DAA6AC26EB")]
	[System.Runtime.InteropServices.TypeIdentifierAttribute]
	[ComImport()]
	public interface IStory
	{
		// Methods:
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IBeams GetBeams();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IColumns GetColumns();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IWalls GetWalls();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IVerticalBraces GetVerticalBraces();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IHorizBraces GetHorizBraces();

		/// <summary>
		/// Returns an IFloorType object, whereas IStories.Add takes the floor type as an integer
		/// ID.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFloorType GetFloorType();

		// Properties:

		[DispId(10)]
		int lUID {[MethodImpl(MethodImplOptions.InternalCall)][DispId(10)]get;}

		[DispId(11)]
		string strLabel {[MethodImpl(MethodImplOptions.InternalCall)][DispId(11)][return: MarshalAs(UnmanagedType.BStr)]get;
			[MethodImpl(MethodImplOptions.InternalCall)][DispId(11)][param: In][param: MarshalAs(UnmanagedType.BStr)]set;
		}

		[DispId(13)]
		double dFlrHeight {[MethodImpl(MethodImplOptions.InternalCall)][DispId(13)]get;
			[MethodImpl(MethodImplOptions.InternalCall)][DispId(13)][param: In]set;
		}

		/// <summary>
		/// dElevation has no setter, so unlike dFlrHeight it cannot be assigned through this
		/// interface.
		/// </summary>
		[DispId(15)]
		double dElevation {[MethodImpl(MethodImplOptions.InternalCall)][DispId(15)]get;}

	}
}
