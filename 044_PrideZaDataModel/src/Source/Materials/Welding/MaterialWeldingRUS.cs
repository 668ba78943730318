using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Source.Materials.Welding;

/// <summary>
/// WeldingType is the SP 16.13330 weld kind as the source gave it.
/// </summary>
public record MaterialWeldingRUS : MaterialWelding
{
    public double Rwun { get; init; }

    public string WeldingType { get; init; }

    public bool FlatPosition { get; init; }
}
