/*
 * Enumerates ways to define a user axis system for UserDefinedAxisSystem.Type, numbered from
 * UnknownSystemType 0 to SameAsLineType 6.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    public enum UserDefinedAxisSystemType
    {
        UnknownSystemType,
        RotatedSystemType,
        DefinedCoordinateSystemType,
        TwoNodesType,
        ThreeNodesType,
        SameAsMemberType,
        SameAsLineType
    }
}
