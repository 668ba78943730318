namespace PrideZa.DataModel.Source.Materials.BoltGrade;

/// <summary>
/// A source bolt grade given by its values.
/// </summary>
public abstract record MaterialBoltGrade : MaterialParametricBase
{
    public double Fub { get; init; }

    public double Fyb { get; init; }

    public double Elongation { get; init; }
}
