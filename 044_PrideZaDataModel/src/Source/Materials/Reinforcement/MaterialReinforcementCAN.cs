/*
 * CAN reinforcement given by values: three doubles and a GradeType, which is R, the zero member,
 * when left unset.
 */
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Source.Materials.Common;

namespace PrideZa.DataModel.Source.Materials.Reinforcement;

public record MaterialReinforcementCAN : MaterialReinforcement
{
    public double Fsy { get; init; }

    public double Fsu { get; init; }

    public double Epssu { get; init; }

    public GradeType GradeType { get; init; }
}
