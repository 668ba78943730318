/*
 * HKG bolt grade given by values, adding three further doubles to the base.
 */
namespace PrideZa.DataModel.Source.Materials.BoltGrade;

public record MaterialBoltGradeHKG : MaterialBoltGrade
{
    public double Ps { get; init; }

    public double Pt { get; init; }

    public double Pbb { get; init; }
}
