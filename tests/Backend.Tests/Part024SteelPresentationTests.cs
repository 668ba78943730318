using PrideZa.Geometry;
using PrideZa.SteelCommon.Presentation3D.ViewModels;
using Xunit;

namespace Backend.Tests;

public class Part024SteelPresentationTests
{
    // One unit quad (values 1, 2, 3, 6 at its corners, split into four triangles around its centroid)
    // and one triangle beside it at x 2..3.
    private static ResultMeshValueProbe Probe() => new(
    [
        ([new Point3D(0, 0, 0), new Point3D(1, 0, 0), new Point3D(1, 1, 0), new Point3D(0, 1, 0)], [1.0, 2.0, 3.0, 6.0]),
        ([new Point3D(2, 0, 0), new Point3D(3, 0, 0), new Point3D(2, 1, 0)], [10.0, 20.0, 30.0]),
    ]);

    [Theory]
    [InlineData(0, 0, 0, true, 1.0)]      // a corner
    [InlineData(0.5, 0.5, 0, true, 3.0)]  // the centroid takes the mean of the corners
    [InlineData(0.5, 0, 0, true, 1.5)]    // middle of an edge
    [InlineData(0.5, 0.5, 0.2, true, 3.0)] // above the face, within a quarter of the longest edge
    [InlineData(2.5, 0, 0, true, 15.0)]   // on the triangle
    [InlineData(0.5, 0.5, 0.4, false, 0.0)] // too far above the face
    [InlineData(9, 9, 9, false, 0.0)]     // outside the box
    public void Probe_interpolates_the_value_at_a_point_of_the_mesh(double x, double y, double z, bool found, double expected)
    {
        Assert.Equal(found, Probe().TryGetValue(new Point3D(x, y, z), out double value));
        Assert.Equal(expected, value, 9);
    }

    [Fact]
    public void Empty_probe_finds_nothing()
    {
        Assert.False(ResultMeshValueProbe.Empty.TryGetValue(new Point3D(0, 0, 0), out _));
    }
}
