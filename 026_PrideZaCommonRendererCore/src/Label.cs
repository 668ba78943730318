using System.Numerics;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Geometry-attached text record — for number labels and object titles.
/// </summary>
/// <param name="Text">Shaped text.</param>
/// <param name="Anchor">World-space attachment point.</param>
/// <param name="Categories">Visibility categories.</param>
public readonly record struct Label(
    ShapedText Text,
    Point3D Anchor,
    CategoryMask Categories)
{
    public bool Visible { get; init; } = true;
    /// <summary>Hide this label when it collides with a higher-priority one.</summary>
    public bool HideWhenCovered { get; init; }
    public LabelStyle Style { get; init; } = LabelStyle.Default;
    /// <summary>Offset from the anchor in DIP, scaled by the DPI scale. A non-zero offset draws a leader line when the style has one.</summary>
    public Vector2 Offset { get; init; }
    /// <summary>Which point of the box sits at the anchor.</summary>
    public LabelAlignment Alignment { get; init; } = LabelAlignment.Center;
    /// <summary>
    /// Higher values win: rank is taken from the highest priority down, so these labels claim space
    /// first. Ties go to labels shown last frame, then to nearer ones.
    /// </summary>
    public int Priority { get; init; }
}

public readonly record struct LabelChange(int Slot, Label? Label);
