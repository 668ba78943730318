using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Source.Materials.Welding;

/// <summary>
/// Loading is the kind of loading as the source gave it.
/// </summary>
public record MaterialWeldingCHN : MaterialWelding
{
    public double Ffw { get; init; }

    public double fuw { get; init; }

    public string Loading { get; init; }
}
