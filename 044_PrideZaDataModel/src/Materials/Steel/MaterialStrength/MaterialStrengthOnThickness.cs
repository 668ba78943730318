namespace PrideZa.DataModel.Materials.Steel.MaterialStrength;

/// <summary>
/// Steel strengths that fall with plate thickness: one level per thickness range.
/// </summary>
public record MaterialStrengthOnThickness : Entity
{
    /// <summary>
    /// Levels in ascending order of MaxThickness.
    /// </summary>
    public IReadOnlyList<MaterialStrengthOnThicknessLevel> StrengthLevels { get; init; } = [];
}
