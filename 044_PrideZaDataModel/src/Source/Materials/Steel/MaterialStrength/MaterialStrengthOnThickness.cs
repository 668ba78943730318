namespace PrideZa.DataModel.Source.Materials.Steel.MaterialStrength;

/// <summary>
/// Steel strengths that fall with plate thickness: one level per thickness range.
/// </summary>
public record MaterialStrengthOnThickness : Entity
{
    public IReadOnlyList<MaterialStrengthOnThicknessLevel> StrengthLevels { get; init; } = [];
}
