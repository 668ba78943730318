/*
 * Describes one surface as a COM-visible, sequentially laid out struct. It holds identity and
 * flags, geometry and stiffness kinds, a material number, boundary lines, an inline thickness,
 * eccentricity and area, then the nodes, lines and openings integrated into it, and a
 * two-dimensional array of Point3D control points. Each of those lists is carried twice, as a
 * count and as a BSTR string.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [ComVisible(true)]
    [Guid("9D89854E-6CD4-45B1-A17A-FCF39F1D0807")]
    [StructLayout(LayoutKind.Sequential)]
    public struct Surface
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
        public SurfaceGeometryType GeometryType;
        public SurfaceStiffnessType StiffnessType;
        public int MaterialNo;
        public int BoundaryLineCount;
        [MarshalAs(UnmanagedType.BStr)]
        public string BoundaryLineList;
        /// <summary>
        /// SurfaceThickness is embedded by value, so its two fields sit inline in this layout.
        /// </summary>
        public SurfaceThickness Thickness;
        public double Eccentricity;
        public double Area;                   // Calculated area
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool SetIntegratedObjects;
        public int IntegratedNodeCount;
        [MarshalAs(UnmanagedType.BStr)]
        public string IntegratedNodeList;
        public int IntegratedLineCount;
        [MarshalAs(UnmanagedType.BStr)]
        public string IntegratedLineList;
        public int IntegratedOpeningCount;
        [MarshalAs(UnmanagedType.BStr)]
        public string IntegratedOpeningList;
        // Nurbs
        public Point3D[,] ControlPoints;
    }
}
