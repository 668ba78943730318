namespace PrideZa.DataModel.Materials.Concrete;

/// <summary>
/// Stress-strain diagram of concrete.
/// </summary>
public enum DiagramType
{
    Bilinear,
    ParabolaRectangle,
    Nonlinear,
}
