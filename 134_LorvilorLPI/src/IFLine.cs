/*
 * Declares the COM interface for a line geometry object. It adds queries for related objects, for
 * its start position, and for coordinate axes at a given position.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [Guid("378BD785-2100-11D0-A39E-00A024541529")]
    [ComImport]
    public interface IFLine : IFGeometry
    {
        /// <summary>
        /// getID and getAssignments are redeclared with new and the DispIds used in IFGeometry, so
        /// a late-bound call reaches the same server member through either interface.
        /// </summary>
        [DispId(1610940419)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int getID();

        [DispId(1610940424)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new object getAssignments([Optional][MarshalAs(UnmanagedType.Struct)][In] object attributeType, [Optional][MarshalAs(UnmanagedType.Struct)][In] object loadset, [Optional][MarshalAs(UnmanagedType.Struct)][In] object andAssignedObjects);

        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610940425)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object getHOFs();

        [DispId(1610940426)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object getLOFs();

        [DispId(1611005956)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IF3dCoords getStartPositionCoords();

        /// <summary>
        /// Results come back through the four ref VARIANT arguments, not a return value, so the
        /// caller must pass variables that the call overwrites.
        /// </summary>
        [DispId(1611005981)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void getAxesAtNrmCrds([In] double nrmCrds, [MarshalAs(UnmanagedType.Struct)][In][Out] ref object Origin, [MarshalAs(UnmanagedType.Struct)][In][Out] ref object xAxis, [MarshalAs(UnmanagedType.Struct)][In][Out] ref object yAxis, [MarshalAs(UnmanagedType.Struct)][In][Out] ref object zAxis);
    }
}
