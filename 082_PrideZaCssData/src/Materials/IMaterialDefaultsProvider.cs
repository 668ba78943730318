using PrideZa.CssData.Shapes;

namespace PrideZa.CssData.Materials;

/// <summary>The material a new slot of the given kind starts with.</summary>
public interface IMaterialDefaultsProvider
{
    MaterialRef GetDefault(MaterialSlotType slotType);
}
