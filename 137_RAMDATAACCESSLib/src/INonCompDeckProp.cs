/*
 * Declares a COM interface that is imported rather than implemented in .NET. Its three read-write
 * properties get and set a deck property's effective thickness, label and integer lUID on the
 * wrapped COM object.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RAMDATAACCESSLib
{
	[System.Runtime.InteropServices.Guid("8D179468-46D0-4E80-8B0B-7291BC9CA71D")]
	[System.Runtime.InteropServices.TypeIdentifierAttribute]
	[ComImport()]
	public interface INonCompDeckProp
	{
		// Properties:

		[DispId(2)]
		double dEffectiveThickness {[MethodImpl(MethodImplOptions.InternalCall)][DispId(2)]get;
			[MethodImpl(MethodImplOptions.InternalCall)][DispId(2)][param: In]set;
		}

		/// <summary>
		/// The label crosses the COM boundary as a BSTR in both directions, so the marshaler
		/// converts it on every get and set.
		/// </summary>
		[DispId(5)]
		string strLabel {[MethodImpl(MethodImplOptions.InternalCall)][DispId(5)][return: MarshalAs(UnmanagedType.BStr)]get;
			[MethodImpl(MethodImplOptions.InternalCall)][DispId(5)][param: In][param: MarshalAs(UnmanagedType.BStr)]set;
		}

		[DispId(6)]
		int lUID {[MethodImpl(MethodImplOptions.InternalCall)][DispId(6)]get;
			[MethodImpl(MethodImplOptions.InternalCall)][DispId(6)][param: In]set;
		}

	}
}
