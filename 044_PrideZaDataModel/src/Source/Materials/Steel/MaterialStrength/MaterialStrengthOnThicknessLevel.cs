namespace PrideZa.DataModel.Source.Materials.Steel.MaterialStrength;

/// <summary>
/// The strengths of one thickness range, up to MaxThickness.
/// </summary>
public sealed record MaterialStrengthOnThicknessLevel
{
    public double MaxThickness { get; init; }

    public double Fy { get; init; }

    public double Fu { get; init; }

    public double F { get; init; }
}
