namespace PrideZa.DataModel.Materials.HeadedStudGrade;

/// <summary>
/// A headed stud grade: ultimate and yield strength of the stud material and its elongation.
/// </summary>
public abstract record MaterialHeadedStudGrade : MaterialBase
{
    public double Fub { get; init; }

    public double Fyb { get; init; }

    public double Elongation { get; init; }
}
