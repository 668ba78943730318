using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Source.Materials.Welding;

/// <summary>
/// A source weld metal given by name only, to be looked up in the library.
/// </summary>
public abstract record WeldingMaterialByName : MaterialBase;
