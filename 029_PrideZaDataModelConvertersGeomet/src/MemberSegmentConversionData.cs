/*
 * Carries per-segment data from the member converter: rotation, optional replacement end points
 * and optional position.
 */
namespace PrideZa.DataModel.Converters.Geometric;

using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Converters.Geometric.Position;

public readonly record struct MemberSegmentConversionData(
    double RotationLcs,
    Point3D? NormalizedStart = null,
    Point3D? NormalizedEnd = null,
    SegmentPosition? Position = null);
