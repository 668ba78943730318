/*
 * Three sequentially laid out doubles, reused for Surface control points and for
 * UserDefinedAxisSystem rotation angles.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    [Guid("98E209D5-20FE-49D2-AEEB-DFAAA486E378")]
    [StructLayout(LayoutKind.Sequential)]
    public struct Point3D
    {
        public double X;
        public double Y;
        public double Z;
    }
}
