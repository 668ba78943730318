namespace PrideZa.DataModel.Source.Materials.BoltGrade;

/// <summary>
/// A source bolt grade given by name only, to be looked up in the library.
/// </summary>
public abstract record BoltGradeMaterialByName : MaterialBase;
