/*
 * The thickness-dependent strength table of a steel of the library (SyneLin.MprlModel) becomes the
 * source steel's table, one level per entry in source order.
 */
using System.Linq;
using SyneLin.MprlModel.Material;
using PrideZa.DataModel.Source.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source.Common;

public class MaterialStrengthConverter
{
    private readonly MaterialStrengthLevelCoverter _levelConverter;

    public MaterialStrengthConverter(MaterialStrengthLevelCoverter levelConverter)
    {
        _levelConverter = levelConverter;
    }

    /// <summary>A steel without a table gives null.</summary>
    public MaterialStrengthOnThickness Convert(MaterialStrengthProperty source) =>
        source == null ? null : new MaterialStrengthOnThickness { StrengthLevels = source.List.Select(_levelConverter.Convert).ToList() };
}

public class MaterialStrengthLevelCoverter
{
    public MaterialStrengthOnThicknessLevel Convert(MaterialStrength source) => new MaterialStrengthOnThicknessLevel
    {
        MaxThickness = source.MaxThickness,
        Fy = source.Fy,
        Fu = source.Fu,
        F = source.F,
    };
}
