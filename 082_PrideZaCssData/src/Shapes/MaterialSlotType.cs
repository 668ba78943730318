namespace PrideZa.CssData.Shapes;

/// <summary>
/// Kind of material a slot of a cross-section takes. Body is the slot of one part of a general
/// cross-section.
/// </summary>
public enum MaterialSlotType
{
    Steel,
    Concrete,
    Timber,
    Welding,
    Body
}
