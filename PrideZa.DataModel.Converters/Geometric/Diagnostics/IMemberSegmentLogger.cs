using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.DataModel.Converters.Geometric.Diagnostics;

/// <summary>
/// Structured log of converting one physical member segment into a geometric segment, with its end points, insertion point and cross-sections.
/// </summary>
public interface IMemberSegmentLogger : IIdeaStructuredLogger
{
    void MemberSegmentStarted(Guid sourcePhysMemSegId);
    void MemberSegmentSucceeded(Guid geomMemSegId);
    void MemberSegmentFailed(Exception ex);
    void Properties(double beginX, double beginY, double beginZ, double endX, double endY, double endZ, PrideZa.DataModel.Common.Enums.InsertionPoints insertionPoint, Guid beginCss, Guid endCss);
}
