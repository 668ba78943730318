namespace PrideZa.DataModel.Source.Materials.Concrete;

/// <summary>
/// Stress-strain diagram of concrete; the values follow the exchange model's enum, cast by number.
/// </summary>
public enum DiagramType
{
    Bilinear,
    ParabolaRectangle,
    Nonlinear,
}
