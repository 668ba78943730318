// Stand-in for the part of Vortice.Direct2D1 (not served) that DirectWrite writes glyph outlines to: the simplified
// geometry sink and its figure types. It lives in the DirectWrite stand-in so that the Direct2D1 stand-in can build
// on this one without the two needing each other.
using System.Numerics;

namespace Vortice.Direct2D1;

public enum FillMode
{
    Alternate = 0,
    Winding = 1,
}

[Flags]
public enum PathSegment
{
    None = 0,
    ForceUnstroked = 1,
    ForceRoundLineJoin = 2,
}

public enum FigureBegin
{
    Filled = 0,
    Hollow = 1,
}

public enum FigureEnd
{
    Open = 0,
    Closed = 1,
}

public struct BezierSegment
{
    public Vector2 Point1;
    public Vector2 Point2;
    public Vector2 Point3;
}

/// <summary>Receives a geometry as figures of lines and cubic Béziers.</summary>
public interface ID2D1SimplifiedGeometrySink
{
    void SetFillMode(FillMode fillMode);
    void SetSegmentFlags(PathSegment vertexFlags);
    void BeginFigure(Vector2 startPoint, FigureBegin figureBegin);
    void AddLines(Vector2[] points);
    void AddBeziers(BezierSegment[] beziers);
    void EndFigure(FigureEnd figureEnd);
    void Close();
}
