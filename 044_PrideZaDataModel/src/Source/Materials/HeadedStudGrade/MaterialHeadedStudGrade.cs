namespace PrideZa.DataModel.Source.Materials.HeadedStudGrade;

/// <summary>
/// A source headed stud grade given by its values.
/// </summary>
public abstract record MaterialHeadedStudGrade : MaterialParametricBase
{
    public double Fub { get; init; }

    public double Fyb { get; init; }

    public double Elongation { get; init; }
}
