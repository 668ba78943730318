/*
 * Describes a surface stiffness as a sequentially laid out, COM-visible struct: identity and
 * flags, an orthotropy type with a rotation, inline multiplication factors and geometric
 * properties, a thickness, and a self-weight value with a flag for whether to consider it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    [StructLayout(LayoutKind.Sequential)]
    public struct SurfaceStiffness
    {
        public int No;
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;
        public OrthotropyType Type;
        public double Rotation;
        public StiffnessMultiplicationFactors MultiplicationFactors;
        public StiffnessGeometricProperties GeometricProperties;
        public double Thickness;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool ConsiderSelfWeight;
        public double SelfWeight;
    }
}
