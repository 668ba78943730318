using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Connection.FastenerGeometries;
using PrideZa.DataModel.Materials.Reinforcement;

namespace PrideZa.DataModel.Connection.Anchors;

/// <summary>
/// A reinforcement bar used as anchor.
/// </summary>
public record Reinforcement : Anchor
{
    public double Diameter { get; init; }

    [Reference]
    public MaterialReinforcement? Material
    {
        get => GetRefNullable<MaterialReinforcement>();
        init => SetRef(value);
    }

    public ReinforcementAnchorShape Shape { get; init; }

    public double EmbedmentDepth { get; init; }

    public double HookLength { get; init; }

    public double MandrelDiameter { get; init; }

    /// <summary>
    /// Rotation of each bar's hook [rad]; null when not edited.
    /// </summary>
    public IReadOnlyList<double>? HookRotations { get; init; }

    public IReadOnlyList<ReinforcementPosition>? UserPositions { get; init; }
}
