/*
 * Declares the COM import interface for a line mesh attribute, layered on IFMeshAttr. It reads and
 * writes named values, manages element names, and sets end releases, sizes and spacing. It reads
 * divisions and releases back through by-reference VARIANTs. Its setters return IFMeshLine, except
 * addElementName, which returns the IFMeshAttr base.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Lorvilor.LPI;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("312AD880-2100-12D3-A59E-02A044541529")]
	[TypeIdentifier]
	public interface IFMeshLine : IFMeshAttr
	{
		[DispId(1610809362)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new string getAttributeType();

		/// <summary>
		/// Reads a named value as a VARIANT, with optional row and units arguments.
		/// </summary>
		[DispId(1610809367)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getValue([In] [MarshalAs(UnmanagedType.BStr)] string varName, [MarshalAs(UnmanagedType.Struct)] [Optional] [In] object row, [Optional] [MarshalAs(UnmanagedType.Struct)] [In] object units);
		[DispId(1610809368)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IFDispatch setValue([In] [MarshalAs(UnmanagedType.BStr)] string varName, [In] [MarshalAs(UnmanagedType.Struct)] object value, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object row, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object units);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610874880)]
		IFMeshAttr addElementName([MarshalAs(UnmanagedType.BStr)][In] string elementName);
		[DispId(1610874881)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getElementNames();
		/// <summary>
		/// whichEnd, dof and releaseType are required BSTRs, while fixityValue is an optional
		/// VARIANT.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610940417)]
		IFMeshLine setEndRelease([MarshalAs(UnmanagedType.BStr)][In] string whichEnd, [MarshalAs(UnmanagedType.BStr)][In] string dof, [In][MarshalAs(UnmanagedType.BStr)] string releaseType, [Optional][MarshalAs(UnmanagedType.Struct)][In] object fixityValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610940420)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFMeshLine setSize([In] [MarshalAs(UnmanagedType.BStr)] string element, [In] double size);
		/// <summary>
		/// Both arguments are a plain int and double rather than VARIANTs, so the caller must
		/// supply them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610940423)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFMeshLine addSpacing([In] int nElements, [In] double spacing);
		/// <summary>
		/// pType is passed by reference in both directions, so the callee can write into the
		/// caller's variable as well as return a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610940426)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getMeshDivisions([MarshalAs(UnmanagedType.Struct)][Out][In] ref object pType);
		/// <summary>
		/// Returns an int and may also write into fixityValue, which must be a ref variable even
		/// when no value is wanted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610940427)]
		int getEndRelease([In][MarshalAs(UnmanagedType.BStr)] string whichEnd, [MarshalAs(UnmanagedType.BStr)][In] string whichDof, [MarshalAs(UnmanagedType.Struct)][Optional][In][Out] ref object fixityValue);
	}
}
