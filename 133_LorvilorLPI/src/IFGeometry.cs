/*
 * Declares the COM geometry interface on top of IFDatabaseOperations, adding an ID query, a group
 * membership test and an assignment lookup.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[TypeIdentifier]
	[ComImport]
	[Guid("378BC795-2101-11D0-A39E-00A024541529")]
	public interface IFGeometry : IFDatabaseOperations
	{
		[DispId(1610940419)]
		long getID();

		[DispId(1610940421)]
		bool isMemberOfGroup([In] [MarshalAs(UnmanagedType.Struct)] object group);

		/// <summary>
		/// All three filters are optional VARIANTs, and the result comes back as an untyped VARIANT
		/// that the caller must inspect.
		/// </summary>
		[DispId(1610940424)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getAssignments([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object attributeType, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object loadset, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object andAssignedObjects);
	}
}
