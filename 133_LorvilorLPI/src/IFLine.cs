/*
 * Declares the COM line interface, extending IFGeometry with getHOFs, getLOFs, a start coordinate
 * query and an axes query at a normalised position.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
	[TypeIdentifier]
	[ComImport]
	[Guid("378BD785-2101-11D0-A39E-00A024541529")]
	public interface IFLine : IFGeometry
	{
		/// <summary>
		/// Redeclares IFGeometry.getID with the same DispId, hiding the inherited member while
		/// keeping the dispatch number.
		/// </summary>
		[DispId(1610940419)]
		long getID();

		[DispId(1610940424)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getAssignments([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object attributeType, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object loadset, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object andAssignedObjects);

		[DispId(1610940425)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getHOFs();

		[DispId(1610940426)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getLOFs();

		[DispId(1611005956)]
		IF3dCoords getStartPositionCoords();

		/// <summary>
		/// Origin and the three axes are in/out VARIANT references that the call fills for the
		/// position nrmCrds, so callers must pass variables rather than values.
		/// </summary>
		[DispId(1611005981)]
		void getAxesAtNrmCrds([In] double nrmCrds, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object Origin, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object xAxis, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object yAxis, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object zAxis);
	}
}
