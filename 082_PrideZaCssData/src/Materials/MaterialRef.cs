using PrideZa.CssData.Shapes;

namespace PrideZa.CssData.Materials;

/// <summary>
/// A material as the cross-section editor lists it for a slot: its id in the editor's material
/// source, the slot kind it fits, its name, its id in the source that owns it (null when it has
/// none) and whether the editor may edit it.
/// </summary>
public sealed record MaterialRef(int Id, MaterialSlotType Type, string Name, int? SourceId, bool CanEdit = false)
{
    /// <summary>
    /// Stands for "no material of this kind yet": id 0, which no registered material has (sources
    /// number their materials from 1).
    /// </summary>
    public static MaterialRef Placeholder(MaterialSlotType type) => new(0, type, string.Empty, null);
}
