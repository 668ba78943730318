/*
 * Paints each physical member segment as a swept solid, trimmed by the cuts when there are any.
 * For every segment it reads the start and end cross-section regions from the description and
 * finds the extrusion extent: the bare axis endpoints when there are no cuts, otherwise the extent
 * from MemberExtrusionExtent. It then shifts that extent by the eccentricities and passes the
 * regions, rotations, sweep vector and cut parts to MemberSegmentMeshes.
 */
using PrideZa.Common.MeshGeometry;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign.Cuts;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Design;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Source;
using PrideZa.ModelCoordinator.Renderer;

using System.Linq;
using System.Numerics;

namespace PrideZa.ModelCoordinator.Renderer;

/// <summary>The physical member segments painted as swept solids, trimmed by the cuts when there are any.</summary>
internal static class PhysicalMemberSolids
{
  /// <summary>
  /// Returns false if any segment has no regions at either end. A segment whose start and end
  /// region counts differ, for example 2 and 3, is skipped but leaves the result true.
  /// </summary>
  public static bool Describe(
    Description description,
    PhysicalSegment[] segments,
    IReadOnlyList<CutOperation> cuts,
    CoordinateSystem lcs,
    string name,
    ICutExtentLogger logger,
    Vector4 color,
    CategoryMask categories,
    bool wanted)
  {
    // The cutters are read into the description once, before any segment is painted.
    PartCuts.ReadCutters(description, cuts);

    // Stays true only while every segment has regions at both ends.
    bool complete = true;
    for (int i = 0; i < segments.Length; i++)
    {
      PhysicalSegment segment = segments[i];

      CrossSectionViewModel3D start = description.Reads<CrossSectionViewModel3D>(segment.CrossSectionStart);
      CrossSectionViewModel3D end = description.Reads<CrossSectionViewModel3D>(segment.CrossSectionEnd);

      Region2D[] startRegions = description.Reads<CrossSectionGeometryViewModel3D>(start.Geometry).Regions.ToArray();
      Region2D[] endRegions = description.Reads<CrossSectionGeometryViewModel3D>(end.Geometry).Regions.ToArray();

      complete &= startRegions.Length > 0 && endRegions.Length > 0;
      if (startRegions.Length == 0 || startRegions.Length != endRegions.Length)
      {
        continue;
      }

      Point3D extentStart;
      Point3D extentEnd;
      // With no cuts, the extent calculation is skipped.
      if (cuts.Count == 0)
      {
        extentStart = segment.Segment.StartPoint;
        extentEnd = segment.Segment.EndPoint;
      }
      else
      {
        (extentStart, extentEnd) = MemberExtrusionExtent.ForSegment(
          segment.Segment.StartPoint,
          segment.Segment.EndPoint,
          start.Geometry,
          end.Geometry,
          start.CrossSectionRotation,
          end.CrossSectionRotation,
          segment.EccentricityBegin,
          segment.EccentricityEnd,
          cuts,
          lcs,
          i == 0,
          i == segments.Length - 1,
          name,
          logger);
      }

      // Example: extent (0,0,0)-(5,0,0) with eccentricities (0,1,0) and (0,2,0) gives origin
      // (0,1,0), tip (5,2,0) and sweep (5,1,0).
      Point3D origin = extentStart + segment.EccentricityBegin;
      Point3D tip = extentEnd + segment.EccentricityEnd;

      // The cut parts are built relative to the shifted origin, so this must follow it.
      PartCut[] parts = cuts.Count == 0 ? [] : PartCuts.Of(cuts, lcs, origin);
      var inputs = new MemberSegmentMeshes.Inputs(startRegions, endRegions, start.CrossSectionRotation, end.CrossSectionRotation, segment.MirrorY, false, tip - origin, parts);

      MemberSegmentMeshes.Describe(description, i, in inputs, origin, color, categories, wanted);
    }

    return complete;
  }
}
