/*
 * Declares the curve entities, each an ICurve with its dash pattern and offset flag. Lines have
 * settable ends, arcs and circles are read-only, and linear paths can be cloned and reversed.
 */
using System;
using CI.Geometry3D;

namespace CI.GraphicModel.GraphicEntities
{
    public interface ILine : ICurve
    {
        IPoint3D StartPoint { get; set; }
        IPoint3D EndPoint { get; set; }
        double Length();
    }

    public interface IArc : ICurve
    {
        IPoint3D StartPoint { get; }
        IPoint3D EndPoint { get; }
        IPoint3D MidPoint { get; }
        IPoint3D IntermediatePoint { get; }
    }

    public interface ICircle : ICurve
    {
        IPoint3D Center { get; }
        double Radius { get; }
    }

    public interface ILinearPath : ICurve, ICloneable
    {
        bool IsClosed { get; }
        double Length();
        void Reverse();
    }

    /// <summary>A line drawn over the scene for an owner line.</summary>
    public interface ISceneOverlayLine : IEntity
    {
    }
}
