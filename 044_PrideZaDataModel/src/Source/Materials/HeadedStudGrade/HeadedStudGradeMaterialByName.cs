namespace PrideZa.DataModel.Source.Materials.HeadedStudGrade;

/// <summary>
/// A source headed stud grade given by name only, to be looked up in the library.
/// </summary>
public abstract record HeadedStudGradeMaterialByName : MaterialBase;
