using WelmeVan;
using Xunit;

namespace Backend.Tests;

/// <summary>Part 059: the polyline rules the mesher's boundaries rest on (closure, signed area, orientation).</summary>
public class Part059WelmeVanTests
{
    [Theory]
    [InlineData(false, false, 1.0)]  // open unit square, counter-clockwise: the closing edge is added
    [InlineData(true, false, 1.0)]   // closed (first point repeated): no closing edge twice
    [InlineData(false, true, -1.0)]  // clockwise: negative area
    public void AreaIsSignedAndCountsTheClosingEdgeOnce(bool closed, bool clockwise, double expected)
    {
        var pts = new List<MeshPoint2D> { new(0, 0), new(1, 0), new(1, 1), new(0, 1) };
        if (clockwise) pts.Reverse();
        if (closed) pts.Add(pts[0]);

        Assert.Equal(closed, MeshPolyline2D.IsClosed(pts));
        Assert.Equal(expected, MeshPolyline2D.Area(pts), 9);
        Assert.Equal(!clockwise, MeshPolyline2D.IsCounterClockwise(pts));
    }
}
