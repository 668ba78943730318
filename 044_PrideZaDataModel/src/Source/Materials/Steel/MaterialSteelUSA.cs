/*
 * USA steel given by values, adding Fy40 and Fu40 but no strength table.
 */
using PrideZa.DataModel.Source.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Source.Materials.Steel;

public record MaterialSteelUSA : MaterialSteel
{
    public double Fy40 { get; init; }

    public double Fu40 { get; init; }
}
