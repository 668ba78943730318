namespace PrideZa.DataModel.Materials.BoltGrade;

/// <summary>
/// A bolt grade to the Hong Kong code with its shear (Ps), tension (Pt) and bearing (Pbb) strengths.
/// </summary>
public record MaterialBoltGradeHKG : MaterialBoltGrade
{
    public double Ps { get; init; }

    public double Pt { get; init; }

    public double Pbb { get; init; }
}
