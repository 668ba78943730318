/*
 * Eight double factors in sequential layout, embedded inline in SurfaceStiffness, so their order
 * forms part of that struct's marshaled layout.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential)]
    public struct StiffnessMultiplicationFactors
    {
        public double K;
        public double Kb;
        public double K33;
        public double Ks;
        public double K44;
        public double K55;
        public double Km;
        public double Ke;
    }
}
