using PrideZa.CssData.Shapes;

namespace PrideZa.CssShapes.Models;

/// <summary>What a library reference resolves to: the shape of the referenced cross-section.</summary>
public sealed record CssRefResult(ICssShape Shape);
