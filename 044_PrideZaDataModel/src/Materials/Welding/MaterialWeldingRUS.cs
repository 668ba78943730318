using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Materials.Welding;

/// <summary>
/// Weld metal to SP 16.13330.
/// </summary>
public record MaterialWeldingRUS : MaterialWelding
{
    public WeldingTypeRUS WeldingType { get; init; }

    public bool FlatPosition { get; init; }
}
