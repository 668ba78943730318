namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// The outline of a gusset plate.
/// </summary>
public enum GussetPlateShape
{
    Circular,
    CutCorner,
    NonparallelSlope,
    ParallelSlope,
    Polygon,
    Rect,
    Rectangle,
    Rectangular,
    RightangledTriangle,
    ThreePointChamfer,
    Trapezoid,
    TriangleCenterBottom,
    TwoStraightEdges,
    Round,
    Triangular,
}
