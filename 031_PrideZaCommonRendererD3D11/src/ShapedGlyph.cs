using System.Numerics;
using PrideZa.Common.Renderer.Core;

namespace PrideZa.Common.Renderer.D3D11;

// One glyph of a finalized layout: its ORIGIN coordinate in the layout's reference frame and
// the colour of the span it came from.
internal readonly record struct ShapedGlyph(ushort Index, Vector2 Origin, Vector4? Color);
