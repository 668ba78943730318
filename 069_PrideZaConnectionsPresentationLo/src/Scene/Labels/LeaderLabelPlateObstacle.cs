/*
 * Immutable record grouping a plate's local coordinate system, thickness and outline segments.
 */
#nullable enable
using CI.Geometry3D;
using System.Collections.Generic;

namespace PrideZa.Connections.PresentationLogic.Scene.Labels;

public sealed record LeaderLabelPlateObstacle(
    IMatrix44 Lcs,
    double Thickness,
    IReadOnlyList<ISegment3D> Outline);
