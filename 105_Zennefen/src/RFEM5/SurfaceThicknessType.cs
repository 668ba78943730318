/*
 * Enumerates thickness kinds for SurfaceThickness.Type, numbered 0 to 2.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    public enum SurfaceThicknessType
    {
        UnknownThicknessType,
        ConstantThicknessType,
        VariableThicknessType
    }
}
