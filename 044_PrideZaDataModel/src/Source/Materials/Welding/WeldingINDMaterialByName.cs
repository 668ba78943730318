/*
 * Weld metal of the IND kind, known only by its name.
 */
using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Source.Materials.Welding;

public record WeldingINDMaterialByName : WeldingMaterialByName;
