/*
 * Copies the four numbers of one thickness level, MaxThickness, Fy, Fu and F, straight across in
 * both directions, with no checks or unit changes; neither method uses its context, so a level
 * written and read back equals the original member for member.
 */
using PrideZa.DataModel.Materials.Steel.MaterialStrength;
using PrideZa.DataModel.Serialization.Dto.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Serialization.Dto.Materials;

/// <summary>
/// Maps one thickness level of a steel strength to its value DTO and back.
/// </summary>
internal sealed class MaterialStrengthOnThicknessLevelMapper : IValueDtoMapper<MaterialStrengthOnThicknessLevel, MaterialStrengthOnThicknessLevelDto_v1>
{
    public string TypeId => "materials-material-strength-on-thickness-level";

    public int Version => 1;

    public Type ValueType => typeof(MaterialStrengthOnThicknessLevel);

    public Type DtoType => typeof(MaterialStrengthOnThicknessLevelDto_v1);

    /// <summary>
    /// A new DTO is built on each call; nothing is shared with the source.
    /// </summary>
    public MaterialStrengthOnThicknessLevelDto_v1 ToDto(MaterialStrengthOnThicknessLevel source, IDtoCaptureContext context)
    {
        return new MaterialStrengthOnThicknessLevelDto_v1 { MaxThickness = source.MaxThickness, Fy = source.Fy, Fu = source.Fu, F = source.F };
    }

    public MaterialStrengthOnThicknessLevel ToDomain(MaterialStrengthOnThicknessLevelDto_v1 source, IDtoRestoreContext context)
    {
        return new MaterialStrengthOnThicknessLevel { MaxThickness = source.MaxThickness, Fy = source.Fy, Fu = source.Fu, F = source.F };
    }
}
