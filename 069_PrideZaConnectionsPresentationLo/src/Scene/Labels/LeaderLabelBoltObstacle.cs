/*
 * Immutable value record carrying a bolt's head point, grid coordinate system, inner shank length
 * and connector properties.
 */
#nullable enable
using CI.Geometry3D;
using SyneLin.Connections.Model;

namespace PrideZa.Connections.PresentationLogic.Scene.Labels;

public sealed record LeaderLabelBoltObstacle(
    IPoint3D Head,
    IMatrix44 GridLcs,
    double InnerLengthOfShank,
    IConnectorProperties Properties);
