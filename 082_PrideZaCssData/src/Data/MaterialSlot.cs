using PrideZa.CssData.Shapes;

namespace PrideZa.CssData.Data;

/// <summary>A material slot of a cross-section and the id of the material in it, if any.</summary>
public sealed record MaterialSlot(MaterialSlotType Type, int? MaterialId);
