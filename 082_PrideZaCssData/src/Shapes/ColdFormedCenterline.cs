namespace PrideZa.CssData.Shapes;

/// <summary>
/// Centerline of a cold-formed profile together with the radius of its inner corners
/// and its thickness.
/// </summary>
public sealed record ColdFormedCenterline(Polyline Centerline, double InnerRadius, double Thickness);
