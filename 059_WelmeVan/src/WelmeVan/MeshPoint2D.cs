using System;
using System.Collections.Generic;

namespace WelmeVan
{
    public struct MeshPoint2D
    {
        public MeshPoint2D(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }

    /// <summary>
    /// Points are equal when both coordinates differ by at most 1e-9.
    /// </summary>
    class MeshPoint2DComparer : IEqualityComparer<MeshPoint2D>
    {
        private double tolerance = 1e-9;
        public virtual bool Equals(MeshPoint2D x, MeshPoint2D y)
        {
            return Math.Abs(x.X - y.X) <= tolerance && Math.Abs(x.Y - y.Y) <= tolerance;
        }

        public virtual int GetHashCode(MeshPoint2D obj)
        {
            // Scales by 1/tolerance and truncates: (2.5e-9, 4.5e-9) hashes to 2 ^ 4 = 6.
            var v1 = (int)(obj.X / tolerance);
            var v2 = (int)(obj.Y / tolerance);
            return v1 ^ v2;
        }
    }
}
