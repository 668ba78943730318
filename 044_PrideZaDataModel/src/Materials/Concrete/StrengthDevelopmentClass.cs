namespace PrideZa.DataModel.Materials.Concrete;

/// <summary>
/// Strength development class of EN 1992 (2023) concrete.
/// </summary>
public enum StrengthDevelopmentClass
{
    Slow,
    Normal,
    Rapid,
}
