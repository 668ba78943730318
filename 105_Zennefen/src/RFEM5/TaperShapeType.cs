/*
 * Enumerates taper shapes, implicitly numbered from UnknownTaperShape 0 to Quadratic 3.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    public enum TaperShapeType
    {
        UnknownTaperShape,
        NoneTaper,
        Linear,
        Quadratic
    }
}
