using System;
using CI.Geometry3D;

namespace CI.GraphicModel
{
    /// <summary>A plane of the graphic model: an origin and three axes.</summary>
    public interface IPlane : ICloneable
    {
        IPlane XY { get; }
        IPlane YZ { get; }
        IPlane ZX { get; }
        Vector3D AxisX { get; }
        Vector3D AxisY { get; }
        Vector3D AxisZ { get; }
        IPoint3D Origin { get; set; }
        bool Flip();
        bool IsValid();
        void Translate(double dx, double dy, double dz);
        void UpdateEquation();
    }
}
