// Free-form shapes: a region with openings, or a cold-formed sheet along a centre line.
using PrideZa.DataModel.Common.Geometry2D;

namespace PrideZa.DataModel.CrossSections.Shapes;

/// <summary>A cold-formed sheet of one thickness bent along a centre line of straight segments.</summary>
public record GeneralColdFormed : Shape
{
    public required PolyLine2D Centerline { get; init; }

    public double Thickness { get; init; }

    public double Radius { get; init; }
}

/// <summary>Any planar region: an outline less its openings.</summary>
public record GeneralRegion : Shape
{
    public required Region2D Region { get; init; }
}
