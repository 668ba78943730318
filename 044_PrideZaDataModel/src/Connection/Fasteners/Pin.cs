/*
 * A pin fastener and its hole, with an optional cap, in metres; it refers to its steel material
 * rather than aggregating it.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Materials.Steel;

namespace PrideZa.DataModel.Connection.Fasteners;

/// <summary>
/// A pin with its cap [m].
/// </summary>
public record Pin : Entity
{
    public string Name { get; init; }

    /// <summary>
    /// Reference rather than the Aggregate that AnchorGrid uses for its anchor.
    /// </summary>
    [Reference]
    public MaterialSteel? Material
    {
        get => GetRefNullable<MaterialSteel>();
        init => SetRef(value);
    }

    public double Diameter { get; init; }

    public double HoleDiameter { get; init; }

    public bool HasPinCap { get; init; }

    public double PinCapDiameter { get; init; }

    public double PinCapThickness { get; init; }

    public double PinOverlap { get; init; }
}
