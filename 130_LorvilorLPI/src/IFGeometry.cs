/*
 * Declares a COM interface for geometry items that reports a numeric ID, tests membership in a
 * group passed as a VARIANT, and returns assignments as a VARIANT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI;

[Guid("378BC795-1901-11D0-A39E-00A024541529")]
[ComImport]
[TypeIdentifier]
public interface IFGeometry : IFDatabaseOperations
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940419)]
	long getID();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940421)]
	bool isMemberOfGroup([In][MarshalAs(UnmanagedType.Struct)] object group);

	/// <summary>
	/// Leaving out attributeType sends a missing-parameter VARIANT.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940424)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object getAssignments([Optional][In][MarshalAs(UnmanagedType.Struct)] object attributeType);
}
