using CI;
using PrideZa.CssData.Data;
using PrideZa.CssData.Shapes;

namespace PrideZa.CssShapes.Services;

/// <summary>The cross-section a new section of a shape type starts from, per design code.</summary>
public interface ICssDefaultsService
{
    CssDefault GetDefault(Type shapeType, CountryCode countryCode);
}

/// <summary>A default shape and the library element it was taken from (null for a parametric default).</summary>
public sealed record CssDefault(ICssShape Shape, CssRef? Reference);
