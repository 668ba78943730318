using PrideZa.Common.MeshGeometry;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign.Cuts;

namespace PrideZa.ModelCoordinator.Renderer;

/// <summary>A truncating prism, its outline in a local XY plane swept along a direction.</summary>
internal sealed record PrismCut(
  Polygon2D Outline,
  Vector3D Sweep,
  Point3D Origin,
  Vector3D AxisX,
  Vector3D AxisY,
  Vector3D AxisZ) : PartCut
{
  /// <summary>The placement taking the local frame into the global one.</summary>
  public Matrix44 Placement => Matrix44.FromAxes(Origin, AxisX, AxisY, AxisZ);

  /// <summary>The prism's global axis-aligned bounding box, as a prism of its own.</summary>
  public PrismCut Box()
  {
    // Each corner is mapped into global coordinates first, so the box is axis-aligned globally
    // whatever the prism's own axes.
    Matrix44 placement = Placement;
    double minX = double.MaxValue, minY = double.MaxValue, minZ = double.MaxValue;
    double maxX = double.MinValue, maxY = double.MinValue, maxZ = double.MinValue;
    // Only the outer ring is read; a hole lies inside it and cannot widen the box.
    foreach (Point2D point in Outline.Outer)
    {
      var start = new Point3D(point.X, point.Y, 0.0);
      // Every outline point counts at the base and at the swept end; these are the prism's
      // vertices, so their box holds the whole solid.
      foreach (Point3D corner in new[] {placement * start, placement * (start + Sweep)})
      {
        minX = Math.Min(minX, corner.X); minY = Math.Min(minY, corner.Y); minZ = Math.Min(minZ, corner.Z);
        maxX = Math.Max(maxX, corner.X); maxY = Math.Max(maxY, corner.Y); maxZ = Math.Max(maxZ, corner.Z);
      }
    }
    // Identity axes with origin at height minZ: corners with Z from 2 to 5 give origin (0, 0, 2)
    // and sweep (0, 0, 3).
    return new PrismCut(
      PartCuts.Rectangle(minX, minY, maxX, maxY),
      new Vector3D(0.0, 0.0, maxZ - minZ),
      new Point3D(0.0, 0.0, minZ),
      new Vector3D(1.0, 0.0, 0.0),
      new Vector3D(0.0, 1.0, 0.0),
      new Vector3D(0.0, 0.0, 1.0));
  }
}
