/*
 * A COM-imported geometry interface built on IFDatabaseOperations that reads an ID, tests
 * membership of a group passed as a VARIANT, and lists assignments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("378BC795-2300-11D0-A39E-00A024541529")]
	[TypeIdentifier]
	public interface IFGeometry : IFDatabaseOperations
	{
		[DispId(1610940419)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		long getID();

		[DispId(1610940421)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool isMemberOfGroup([In][MarshalAs(UnmanagedType.Struct)] object group);

		/// <summary>
		/// All four filters are optional and may be left out; the result comes back as a single
		/// VARIANT.
		/// </summary>
		[DispId(1610940424)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getAssignments([In][Optional][MarshalAs(UnmanagedType.Struct)] object attributeType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object loadset, [In][Optional][MarshalAs(UnmanagedType.Struct)] object andAssignedObjects, [In][Optional][MarshalAs(UnmanagedType.Struct)] object singleLoadcase);
	}
}
