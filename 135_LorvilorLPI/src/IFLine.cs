/*
 * A COM-imported line geometry interface that adds to IFGeometry the reading of start coordinates,
 * HOFs, LOFs and the local axes at a given nrmCrds value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[ComImport]
	[Guid("378BD785-2300-11D0-A39E-00A024541529")]
	[TypeIdentifier]
	public interface IFLine : IFGeometry
	{
		/// <summary>
		/// getID and getAssignments are redeclared with new but keep IFGeometry's DispIds, so they
		/// resolve to the same dispatch members.
		/// </summary>
		[DispId(1610940419)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new long getID();

		[DispId(1610940424)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		new object getAssignments([In][Optional][MarshalAs(UnmanagedType.Struct)] object attributeType, [In][Optional][MarshalAs(UnmanagedType.Struct)] object loadset, [In][Optional][MarshalAs(UnmanagedType.Struct)] object andAssignedObjects, [In][Optional][MarshalAs(UnmanagedType.Struct)] object singleLoadcase);

		[DispId(1610940425)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getHOFs();

		[DispId(1610940426)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getLOFs();

		[DispId(1611005956)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IF3dCoords getStartPositionCoords();

		/// <summary>
		/// nrmCrds goes in as a double; Origin and the three axes are ref VARIANTs that the method
		/// fills for the caller to read.
		/// </summary>
		[DispId(1611005981)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void getAxesAtNrmCrds([In] double nrmCrds, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object Origin, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object xAxis, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object yAxis, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object zAxis);
	}
}
