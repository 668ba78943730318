using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Materials.Welding;

/// <summary>
/// The USA weld metal adds no members of its own.
/// </summary>
public record MaterialWeldingUSA : MaterialWelding;
