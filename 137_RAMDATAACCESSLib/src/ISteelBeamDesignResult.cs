/*
 * COM view of a steel beam design result. GetNumStudsInSegments returns a DAArray, and two
 * read-write doubles hold the design-capacity interaction and critical-deflection interaction
 * values.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RAMDATAACCESSLib
{
	/// <summary>
	/// The Guid combined with TypeIdentifier lets the runtime treat this declaration as equivalent
	/// to any other interop type that carries the same GUID.
	/// </summary>
	[System.Runtime.InteropServices.Guid("39CC6041-BF9D-4340-BFC9-ACB6D33707E3")]
	[System.Runtime.InteropServices.TypeIdentifierAttribute]
	[ComImport()]
	public interface ISteelBeamDesignResult
	{
		// Methods:

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DAArray GetNumStudsInSegments();

		// Properties:

		[DispId(3)]
		double dDesignCapacityInteraction {[MethodImpl(MethodImplOptions.InternalCall)][DispId(3)]get;
			[MethodImpl(MethodImplOptions.InternalCall)][DispId(3)][param: In]set;
		}

		[DispId(4)]
		double dCriticalDeflectionInteraction {[MethodImpl(MethodImplOptions.InternalCall)][DispId(4)]get;
			[MethodImpl(MethodImplOptions.InternalCall)][DispId(4)][param: In]set;
		}

	}
}
