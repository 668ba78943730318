using PrideZa.DataModel.Source.Materials.Common;

namespace PrideZa.DataModel.Source.Materials.PrestressSteel;

/// <summary>
/// A source prestressing steel given by name only, to be looked up in the library.
/// </summary>
public abstract record PrestressSteelMaterialByName : MaterialBase;
