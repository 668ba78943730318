/*
 * Describes one model node as a COM-visible, sequentially laid out struct: identifiers and flags,
 * a referenced object number, X, Y and Z coordinates with their coordinate system type, a
 * NodeType, and two further values, Delta1 and Delta2. Field order fixes the marshaled layout.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    [Guid("7B0D0017-9363-485F-A647-223EE0AC4D5C")]
    [StructLayout(LayoutKind.Sequential)]
    public struct Node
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
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsGenerated;
        public int RefObjectNo;
        public double X;
        public double Y;
        public double Z;
        public CoordinateSystemType CS;
        public NodeType Type;
        public double Delta1;
        public double Delta2;
    }
}
