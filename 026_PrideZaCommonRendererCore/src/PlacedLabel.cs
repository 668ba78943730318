using System.Numerics;

namespace PrideZa.Common.Renderer.Core;

/// <summary>Where a label was placed: its box and text origin in pixels, the anchor it points at, and the end of its leader, if any.</summary>
public readonly record struct PlacedLabel(int Slot, Vector2 BoxMin, Vector2 BoxSize,
    Vector2 TextOrigin, Vector2 Anchor, float AnchorDepth, Vector2? LeaderEnd);
