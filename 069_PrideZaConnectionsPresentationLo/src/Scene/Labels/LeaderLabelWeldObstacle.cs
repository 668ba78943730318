/*
 * Immutable record of a weld's start point, end point and size.
 */
#nullable enable
using CI.Geometry3D;

namespace PrideZa.Connections.PresentationLogic.Scene.Labels;

public sealed record LeaderLabelWeldObstacle(IPoint3D Start, IPoint3D End, double Size);
