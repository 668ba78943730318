using System.Collections.Generic;
using System.Numerics;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>One contour of a glyph's outline, in em units.</summary>
internal sealed record OutlineContour(Vector2 Start, IReadOnlyList<OutlineSegment> Segments);
