/*
 * Declares the COM base for loading attributes, giving the attribute type, a value lookup, an ID
 * and assignments; the beam loading interfaces repeat getID with this DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI;

[Guid("214BA981-1901-12A2-A19F-02A1484325A2")]
[ComImport]
[TypeIdentifier]
public interface IFLoading : IFAttribute
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809360)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string getAttributeType();

	/// <summary>
	/// Leaving out row or units sends a missing-parameter VARIANT, and the result is a VARIANT that
	/// the caller must cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809365)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object getValue([In][MarshalAs(UnmanagedType.BStr)] string varName, [Optional][In][MarshalAs(UnmanagedType.Struct)] object row, [Optional][In][MarshalAs(UnmanagedType.Struct)] object units);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809377)]
	long getID();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809381)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object getAssignments();
}
