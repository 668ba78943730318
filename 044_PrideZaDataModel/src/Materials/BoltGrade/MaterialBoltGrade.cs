namespace PrideZa.DataModel.Materials.BoltGrade;

/// <summary>
/// A bolt grade: ultimate and yield strength of the bolt material and its elongation.
/// </summary>
public abstract record MaterialBoltGrade : MaterialBase
{
    public double Fub { get; init; }

    public double Fyb { get; init; }

    public double Elongation { get; init; }
}
