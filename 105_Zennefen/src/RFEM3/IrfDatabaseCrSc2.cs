/*
 * Declares a COM interface for looking up cross-sections by name in a database, adding a fetch and
 * an existence check to IrfDatabaseCrSc.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zennefen.RFEM3;

namespace RFEM3
{
  /// <summary>
  /// The GUID must match the native interface; TypeIdentifier lets this declaration match
  /// equivalent embedded interop types.
  /// </summary>
  [ComImport]
  [Guid("D5E2E9BF-00C5-4789-AD79-6FED005C070A")]
  [TypeIdentifier]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IrfDatabaseCrSc2 : IrfDatabaseCrSc
  {
    /// <summary>
    /// Methods map to native vtable slots in declaration order, so reordering them would call the
    /// wrong entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfCrossSectionDB rfGetCrossSection([In, MarshalAs(UnmanagedType.BStr)] string strName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    bool rfIsCrossSectionInDB([In, MarshalAs(UnmanagedType.BStr)] string strName);
  }
}
