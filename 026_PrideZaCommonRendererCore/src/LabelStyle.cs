/*
 * Describes how a caption is drawn as an immutable record. Its length properties check their
 * values in their init accessors, so a bad border, corner radius, padding or leader width throws
 * when the style is built, not when it is drawn.
 */
using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

/// <summary>How a caption is drawn: its text, the panel behind it, and a leader reaching from it to the target.</summary>
public sealed record LabelStyle
{
    private readonly float _borderWidth, _cornerRadius;
    private readonly Vector2 _padding;
    private readonly float _leaderWidth;

    public Vector4 TextColor { get; init; } = new(0, 0, 0, 1);
    public Vector4 Background { get; init; }
    public Vector4 BorderColor { get; init; }
    public float BorderWidth { get => _borderWidth; init => _borderWidth = Length(value); }
    public float CornerRadius { get => _cornerRadius; init => _cornerRadius = Length(value); }
    public Vector2 Padding { get => _padding; init => _padding = new(Length(value.X), Length(value.Y)); }
    public Vector4 LeaderColor { get; init; }
    public float LeaderWidth { get => _leaderWidth; init => _leaderWidth = Length(value); }

    /// <summary>
    /// Zero and any finite positive value pass. NaN, either infinity or a negative such as -1
    /// throws, so no such value reaches the stored fields.
    /// </summary>
    private static float Length(float value) =>
        float.IsFinite(value) && value >= 0 ? value
        : throw new ArgumentOutOfRangeException(nameof(value),
            value, "A length must be a finite number of device-independent pixels, zero or more.");

    public static LabelStyle Default { get; } = new();
}
