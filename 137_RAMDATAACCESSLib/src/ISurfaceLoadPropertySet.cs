/*
 * Describes a labelled surface load property set in the COM model. It has a read-only lUID and a
 * writable strLabel. Writable doubles dDeadLoad, dLiveLoad, dConstDeadLoad, dConstLiveLoad,
 * dPartitionLoad and dMassDeadLoad hold its load values, and eLiveLoadType is an ELoadCaseType.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RAMDATAACCESSLib
{
	[System.Runtime.InteropServices.Guid("29F188BC-0105-4D51-8D90-64A23EEB7441")]
	[System.Runtime.InteropServices.TypeIdentifierAttribute]
	[ComImport()]
	public interface ISurfaceLoadPropertySet
	{
		// Properties:

		[DispId(1)]
		int lUID {[MethodImpl(MethodImplOptions.InternalCall)][DispId(1)]get;}

		/// <summary>
		/// The label goes through BSTR marshaling on both get and set.
		/// </summary>
		[DispId(2)]
		string strLabel {[MethodImpl(MethodImplOptions.InternalCall)][DispId(2)][return: MarshalAs(UnmanagedType.BStr)]get;
			[MethodImpl(MethodImplOptions.InternalCall)][DispId(2)][param: In][param: MarshalAs(UnmanagedType.BStr)]set;
		}

		[DispId(3)]
		double dDeadLoad {[MethodImpl(MethodImplOptions.InternalCall)][DispId(3)]get;
			[MethodImpl(MethodImplOptions.InternalCall)][DispId(3)][param: In]set;
		}

		[DispId(4)]
		double dLiveLoad {[MethodImpl(MethodImplOptions.InternalCall)][DispId(4)]get;
			[MethodImpl(MethodImplOptions.InternalCall)][DispId(4)][param: In]set;
		}

		[DispId(5)]
		double dConstDeadLoad {[MethodImpl(MethodImplOptions.InternalCall)][DispId(5)]get;
			[MethodImpl(MethodImplOptions.InternalCall)][DispId(5)][param: In]set;
		}

		[DispId(6)]
		double dConstLiveLoad {[MethodImpl(MethodImplOptions.InternalCall)][DispId(6)]get;
			[MethodImpl(MethodImplOptions.InternalCall)][DispId(6)][param: In]set;
		}

		/// <summary>
		/// eLiveLoadType is an enum, not a double, and has its own dispatch id. Setting it does not
		/// go through dLiveLoad, and setting dLiveLoad does not go through it.
		/// </summary>
		[DispId(7)]
		ELoadCaseType eLiveLoadType {[MethodImpl(MethodImplOptions.InternalCall)][DispId(7)]get;
			[MethodImpl(MethodImplOptions.InternalCall)][DispId(7)][param: In]set;
		}

		[DispId(8)]
		double dPartitionLoad {[MethodImpl(MethodImplOptions.InternalCall)][DispId(8)]get;
			[MethodImpl(MethodImplOptions.InternalCall)][DispId(8)][param: In]set;
		}

		/// <summary>
		/// The double properties are plain gets and sets of blittable values. The interop layer
		/// applies no conversion, so each value arrives exactly as the COM object holds it.
		/// </summary>
		[DispId(9)]
		double dMassDeadLoad {[MethodImpl(MethodImplOptions.InternalCall)][DispId(9)]get;
			[MethodImpl(MethodImplOptions.InternalCall)][DispId(9)][param: In]set;
		}

	}
}
