using System.Numerics;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Core;

/// <summary>Per-frame inputs to label placement.</summary>
/// <param name="ViewProjection">Maps world space to clip space.</param>
/// <param name="Origin">Floating origin of the scene's coordinates.</param>
/// <param name="Size">Target size in device pixels — divide by the DPI scale for DIP.</param>
/// <param name="Filter">Categories of labels to consider.</param>
public readonly record struct LabelView(
    Matrix4x4 ViewProjection,
    Point3D Origin,
    PixelSize Size,
    float DpiScale,
    CategoryMask Filter,
    bool SnapToPixels);
