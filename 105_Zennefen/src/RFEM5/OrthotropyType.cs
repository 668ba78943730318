/*
 * Enumerates the orthotropy kinds stored in SurfaceStiffness.Type. Implicit numbering runs from
 * UnknownOrthotropyType 0 to Laminate 12.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    public enum OrthotropyType
    {
        UnknownOrthotropyType,
        ConstantThickness,
        EffectiveThickness,
        DefinedByStiffnessMatrix,
        Coupling,
        UnidirectionalRibbedPlate,
        BidirectionalRibbedPlate,
        TrapezoidalSheet,
        HollowCoreSlab,
        Grillage,
        UnidirectionalBoxFloor,
        Glass,
        Laminate
    }
}
