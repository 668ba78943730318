/*
 * HKG weld metal given by values, adding one EnElectrode flag.
 */
using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Source.Materials.Welding;

public record MaterialWeldingHKG : MaterialWelding
{
    public bool EnElectrode { get; init; }
}
