using System.Text.Json.Serialization;

namespace PrideZa.CssData.Shapes;

/// <summary>
/// A cross-section shape: an immutable record of its dimensions. Each shape type declares a static
/// <c>Guid Id</c> (its id in the catalogue, see <see cref="ShapeId"/>) and a static
/// <c>MaterialSlotType[] MaterialSlots</c>. Wherever a shape is held as <see cref="ICssShape"/>, JSON
/// carries it as <c>{TypeId, Data}</c> through <see cref="CssShapeJsonConverter"/>.
/// </summary>
[JsonConverter(typeof(CssShapeJsonConverter))]
public interface ICssShape
{
    /// <summary>
    /// The name a new cross-section of this shape gets, with lengths and angles scaled by the
    /// formatter.
    /// </summary>
    string GetDefaultName(CssStringFormatter f);
}
