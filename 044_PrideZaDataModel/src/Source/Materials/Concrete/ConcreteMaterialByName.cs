namespace PrideZa.DataModel.Source.Materials.Concrete;

/// <summary>
/// A source concrete given by name only, to be looked up in the library.
/// </summary>
public abstract record ConcreteMaterialByName : MaterialBase;
