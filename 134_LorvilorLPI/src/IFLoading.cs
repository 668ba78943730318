/*
 * Declares the base COM interface for loading attributes, which reads named values, IDs and
 * assignments; the two beam loading interfaces derive from it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Lorvilor.LPI
{
    [Guid("214BA981-2100-12A2-A19F-02A1484325A2")]
    [ComImport]
    public interface IFLoading : IFAttribute
    {
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new string getAttributeType();

        /// <summary>
        /// Takes the same varName, row and units arguments as the geometric setValue calls, minus
        /// the value. Row and units are optional, and the result comes back as a VARIANT.
        /// </summary>
        [DispId(1610809367)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object getValue([MarshalAs(UnmanagedType.BStr)][In] string varName, [Optional][MarshalAs(UnmanagedType.Struct)][In] object row, [Optional][MarshalAs(UnmanagedType.Struct)][In] object units);

        [DispId(1610809379)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int getID();

        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610809383)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object getAssignments([Optional][MarshalAs(UnmanagedType.Struct)][In] object andAssignedObjects);
    }
}
