/*
 * Enumerates reference system kinds, numbered 0 to 3, selected by NodalSupport.ReferenceSystem.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    public enum ReferenceSystemType
    {
        UnknownReferenceSystemType,
        GlobalSystemType,
        LocalSystemType,
        UserDefinedSystemType
    }
}
