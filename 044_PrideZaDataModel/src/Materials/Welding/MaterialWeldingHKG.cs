using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Materials.Welding;

/// <summary>
/// Weld metal to the Hong Kong code; EnElectrode marks an electrode to EN standards.
/// </summary>
public record MaterialWeldingHKG : MaterialWelding
{
    public bool EnElectrode { get; init; }
}
