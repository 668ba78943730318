using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Materials.Welding;

/// <summary>
/// A continuous weld: its size (throat), type and weld metal.
/// </summary>
public record WeldData : Entity
{
    public double Size { get; init; }

    public WeldType Type { get; init; }

    /// <summary>
    /// The weld metal. Reading it throws when the weld has none; <see cref="MaterialOrNull"/> reads
    /// it as null instead.
    /// </summary>
    [Reference]
    public MaterialWelding Material
    {
        get => GetRef<MaterialWelding>();
        init => SetRef(value);
    }

    /// <summary>The weld metal, or null when the weld has none.</summary>
    public MaterialWelding? MaterialOrNull() => GetRefNullable<MaterialWelding>(nameof(Material));

    /// <summary>A joint that is explicitly not welded: type <see cref="WeldType.NoWeld"/>, no size and no metal.</summary>
    public static WeldData NoWeld() => new() { Type = WeldType.NoWeld };
}
