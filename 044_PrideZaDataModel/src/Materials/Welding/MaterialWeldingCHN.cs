using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Materials.Welding;

/// <summary>
/// Weld metal to GB 50017, checked for the given kind of loading.
/// </summary>
public record MaterialWeldingCHN : MaterialWelding
{
    public WeldLoadTypeCHN Loading { get; init; }
}
