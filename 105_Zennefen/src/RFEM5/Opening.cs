/*
 * Carries one opening in a surface as a COM-visible, sequentially laid out struct: identity and
 * validity flags, its area, the number of the surface it lies in, and its boundary lines, given
 * both as a count and as a BSTR list. Field order fixes the marshaled layout.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    [Guid("4FC259F9-D01A-47DE-AC2E-DAC19F48BB51")]
    [StructLayout(LayoutKind.Sequential)]
    public struct Opening
    {
        public int No;
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;         // Opening model ID
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsGenerated;
        public double Area;
        public int InSurfaceNo;
        public int BoundaryLineCount;
        [MarshalAs(UnmanagedType.BStr)]
        public string BoundaryLineList;     // boundary line list of lines that describes the boundary of the curve right-handed orientation
    }
}
