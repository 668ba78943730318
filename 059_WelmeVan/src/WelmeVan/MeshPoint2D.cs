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
            // Points within tolerance must share a hash code, and such chains link any two points, so all points hash alike.
            return 0;
        }
    }
}
