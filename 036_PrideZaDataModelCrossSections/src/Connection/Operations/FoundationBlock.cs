using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Materials.Concrete;

namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// A concrete foundation block under a base plate [m].
/// </summary>
public record FoundationBlock : Entity
{
    [Reference]
    public MaterialConcrete? ConcreteMaterial
    {
        get => GetRefNullable<MaterialConcrete>();
        init => SetRef(value);
    }

    public BasePlateContactType ContactType { get; init; }

    public double MortarThickness { get; init; }

    public double Height { get; init; }

    /// <summary>
    /// How far the block reaches past the plate on each side.
    /// </summary>
    public SideOffsets Offset { get; init; }

    public ShearForceTransferMethod ShearForceTransfer { get; init; }

    [Aggregate]
    public ShearLug? ShearLug
    {
        get => GetRefNullable<ShearLug>();
        init => SetRef(value);
    }
}
