using PrideZa.Geometry;

namespace PrideZa.Common.Presentation3D.Labels;

/// <summary>
/// Backend-agnostic input for leader label rendering.
/// </summary>
/// <param name="Anchor">3D anchor point (weld midpoint).</param>
/// <param name="Text">Label text.</param>
/// <param name="OffsetX">2D projection X offset from anchor.</param>
/// <param name="OffsetY">2D projection Y offset from anchor.</param>
/// <param name="Kind">Rendering path.</param>
/// <param name="Symbol">Weld symbol drawn above the leader when <paramref name="Kind"/>
/// is <see cref="LeaderLabelKind.Weld"/>. Ignored for other kinds.</param>
public sealed record LeaderLabel(
    Point3D Anchor,
    string Text,
    double OffsetX = 0,
    double OffsetY = 0,
    LeaderLabelKind Kind = LeaderLabelKind.Plain,
    WeldLeaderSymbol Symbol = WeldLeaderSymbol.Fillet);
