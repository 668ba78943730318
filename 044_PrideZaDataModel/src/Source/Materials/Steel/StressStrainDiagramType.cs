using PrideZa.DataModel.Source.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Source.Materials.Steel;

/// <summary>
/// Stress-strain diagram of steel; the values follow the exchange model's enum, cast by number.
/// </summary>
public enum StressStrainDiagramType
{
    Bilinear,
    Nonlinear,
}
