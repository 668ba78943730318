/*
 * Declares the COM interface for a geometry object held in the database. It reports its integer
 * ID, tests membership in a group passed as a VARIANT, and lists assignments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [Guid("378BC795-2100-11D0-A39E-00A024541529")]
    [ComImport]
    public interface IFGeometry : IFDatabaseOperations
    {
        [DispId(1610940419)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int getID();

        [DispId(1610940421)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool isMemberOfGroup([MarshalAs(UnmanagedType.Struct)][In] object group);

        /// <summary>
        /// All three filters are optional VARIANTs, and the result comes back as a single VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610940424)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object getAssignments([Optional][MarshalAs(UnmanagedType.Struct)][In] object attributeType, [Optional][MarshalAs(UnmanagedType.Struct)][In] object loadset, [Optional][MarshalAs(UnmanagedType.Struct)][In] object andAssignedObjects);
    }
}
