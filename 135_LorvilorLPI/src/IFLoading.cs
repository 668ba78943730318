/*
 * A COM-imported loading attribute interface that extends IFAttribute; it redeclares the attribute
 * type, value and ID members with new and adds a query of assignments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("214BA981-2300-12A2-A19F-02A1484325A2")]
	[TypeIdentifier]
	public interface IFLoading : IFAttribute
	{
		[DispId(1610809362)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string getAttributeType();

		[DispId(1610809367)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		new object getValue([In][MarshalAs(UnmanagedType.BStr)] string varName, [In][Optional][MarshalAs(UnmanagedType.Struct)] object row, [In][Optional][MarshalAs(UnmanagedType.Struct)] object units);

		[DispId(1610809379)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new long getID();

		/// <summary>
		/// Unlike IFGeometry.getAssignments, this takes only the optional andAssignedObjects filter
		/// and uses its own DispId.
		/// </summary>
		[DispId(1610809383)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getAssignments([In][Optional][MarshalAs(UnmanagedType.Struct)] object andAssignedObjects);
	}
}
