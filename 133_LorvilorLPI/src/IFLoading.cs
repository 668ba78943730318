/*
 * Declares the COM base interface for loadings, which the beam point and beam distributed
 * interfaces extend. Values are read by variable name, with optional row and units VARIANTs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[TypeIdentifier]
	[ComImport]
	[Guid("214BA981-2101-12A2-A19F-02A1484325A2")]
	public interface IFLoading : IFAttribute
	{
		[DispId(1610809362)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getAttributeType();

		[DispId(1610809367)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getValue([In] [MarshalAs(UnmanagedType.BStr)] string varName, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object row, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object units);

		[DispId(1610809379)]
		long getID();

		/// <summary>
		/// Unlike IFGeometry.getAssignments, this takes only the andAssignedObjects filter; the
		/// result is an untyped VARIANT.
		/// </summary>
		[DispId(1610809383)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getAssignments([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object andAssignedObjects);
	}
}
