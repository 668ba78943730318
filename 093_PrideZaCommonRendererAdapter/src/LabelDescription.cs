using System.Numerics;

using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Adapter;

/// <summary>One text for the scene, what the caller wants.</summary>
internal readonly record struct LabelDescription(
    int Id,
    string Text,
    TextFormat Format,
    bool SharedText,
    Point3D Relative,
    LabelStyle Style,
    Core.CategoryMask Categories,
    bool Visible,
    int Priority,
    LabelAlignment Alignment,
    Vector2 Offset);
