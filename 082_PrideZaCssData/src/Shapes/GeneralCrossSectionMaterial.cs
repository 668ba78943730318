using CI;

namespace PrideZa.CssData.Shapes;

/// <summary>
/// A material of a general cross-section's part as the legacy general cross-section dialog takes and
/// gives it: its id in the caller's model (null for one the caller did not offer), its library (MPRL)
/// name and the country of its code.
/// </summary>
public sealed record GeneralCrossSectionMaterial(int? Id, string Name, CountryCode CountryCode);
