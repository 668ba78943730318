/*
 * COM interface whose single shown member, Add, builds a slab edge from start X and Y, end X and Y
 * and an offset, all doubles, and returns it as an ISlabEdge.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace RAMDATAACCESSLib
{
	[System.Runtime.InteropServices.Guid("C90A1E2F-3D14-4622-A3D3-C60DDC3CF9F6")]
	[System.Runtime.InteropServices.TypeIdentifierAttribute]
	[ComImport()]
	public interface ISlabEdges
	{
		// Methods:

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RAMDATAACCESSLib.ISlabEdge Add([In]double dStartX, [In]double dStartY, [In]double dEndX, [In]double dEndY, [In]double dOffset);

	}
}
