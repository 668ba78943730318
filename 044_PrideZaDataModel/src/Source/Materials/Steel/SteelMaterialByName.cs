using PrideZa.DataModel.Source.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Source.Materials.Steel;

/// <summary>
/// A source steel given by name only, to be looked up in the library.
/// </summary>
public abstract record SteelMaterialByName : MaterialBase;
