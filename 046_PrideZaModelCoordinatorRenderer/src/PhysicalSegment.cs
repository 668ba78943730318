using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Design;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Source;
using PrideZa.ModelCoordinator.Renderer;

namespace PrideZa.ModelCoordinator.Renderer;

/// <summary>One member segment: its axis, the eccentricities at both ends, the cross-sections there and whether it is mirrored.</summary>
internal readonly record struct PhysicalSegment(
  LineSegment3D Segment,
  Vector3D EccentricityBegin,
  Vector3D EccentricityEnd,
  CrossSectionViewModel3D CrossSectionStart,
  CrossSectionViewModel3D CrossSectionEnd,
  bool MirrorY)
{
  /// <summary>The builder's segment view of a source member.</summary>
  public static PhysicalSegment Of(SourcePhysicalMemberSegmentViewModel3D segment) => new(segment.Segment, segment.EccentricityBegin, segment.EccentricityEnd, segment.CrossSectionStart, segment.CrossSectionEnd, segment.MirrorY);

  /// <summary>The builder's segment view of a design member.</summary>
  public static PhysicalSegment Of(DesignMemberSegmentViewModel3D segment) => new(segment.Segment, segment.EccentricityBegin, segment.EccentricityEnd, segment.CrossSectionStart, segment.CrossSectionEnd, segment.MirrorY);

  /// <summary>The corners of the members' axis line: its start, then each segment's end.</summary>
  public static Point3D[] Line(PhysicalSegment[] segments)
  {
    // One corner more than there are segments: three segments give four corners.
    var line = new Point3D[segments.Length + 1];
    for (int i = 0; i < segments.Length; i++)
    {
      // Inner end points are never read, so the line is continuous only if each segment starts
      // where the previous one ends.
      line[i] = segments[i].Segment.StartPoint;
    }

    // An empty array throws here, so at least one segment is required.
    line[^1] = segments[^1].Segment.EndPoint;
    return line;
  }
}
