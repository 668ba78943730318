/*
 * Pairs a SurfaceThicknessType with a constant thickness value. Surface embeds it inline in its
 * marshaled layout.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    [Guid("D1F1688C-A160-4284-BB86-8D3A90C93860")]
    [StructLayout(LayoutKind.Sequential)]
    public struct SurfaceThickness
    {
        public SurfaceThicknessType Type;
        public double Constant;             // Constant
    }
}
