using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Source.Materials.Welding;

/// <summary>
/// A weld of the source model: its size (throat), type and weld metal, which may be named only.
/// </summary>
public record WeldData : Entity
{
    public double Size { get; init; }

    public WeldType Type { get; init; }

    [Reference]
    public MaterialBase? Material
    {
        get => GetRefNullable<MaterialBase>();
        init => SetRef(value);
    }
}
