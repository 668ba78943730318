/*
 * Declares a COM interface for line geometry that repeats getID and getAssignments from IFGeometry
 * with the same DispIds, and adds queries for HOFs, LOFs, start coordinates and axes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI;

[Guid("378BD785-1901-11D0-A39E-00A024541529")]
[ComImport]
[TypeIdentifier]
public interface IFLine : IFGeometry
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940419)]
	long getID();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940424)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object getAssignments([Optional][In][MarshalAs(UnmanagedType.Struct)] object attributeType);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940425)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object getHOFs();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610940426)]
	[return: MarshalAs(UnmanagedType.Struct)]
	object getLOFs();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1611005956)]
	[return: MarshalAs(UnmanagedType.Interface)]
	IF3dCoords getStartPositionCoords();

	/// <summary>
	/// The four [In][Out] VARIANTs are passed by reference, so the server can write Origin and the
	/// three axis values back into the caller's variables; the method itself returns nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1611005979)]
	void getAxesAtNrmCrds([In] double nrmCrds, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object Origin, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object xAxis, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object yAxis, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object zAxis);
}
