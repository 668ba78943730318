/*
 * The IND weld metal carries only the inherited Fy and Fu.
 */
using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Materials.Welding;

public record MaterialWeldingIND : MaterialWelding;
