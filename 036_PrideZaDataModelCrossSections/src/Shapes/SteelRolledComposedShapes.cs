// Rolled shapes built from one rolled component: doubled at a distance, or an I cut into a T.
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;

namespace PrideZa.DataModel.CrossSections.Shapes;

/// <summary>Two rolled Is side by side, Distance apart.</summary>
public record SteelRolledDoubleI : Shape
{
    public required double Distance { get; init; }

    [Aggregate]
    public required SteelRolledI Subshape
    {
        get => GetRef<SteelRolledI>();
        init => SetRef(value);
    }
}

/// <summary>Two rolled angles Distance apart, back to back or with their open sides facing.</summary>
public record SteelRolledDoubleL : Shape
{
    public required double Distance { get; init; }

    public bool OpenSideInward { get; init; }

    public bool ShortLegUp { get; init; }

    public bool MirrorY { get; init; }

    [Aggregate]
    public required SteelRolledAngle Subshape
    {
        get => GetRef<SteelRolledAngle>();
        init => SetRef(value);
    }
}

/// <summary>Two rolled channels Distance apart, back to back or with their open sides facing.</summary>
public record SteelRolledDoubleU : Shape
{
    public required double Distance { get; init; }

    public bool OpenSideInward { get; init; }

    [Aggregate]
    public required SteelRolledChannel Subshape
    {
        get => GetRef<SteelRolledChannel>();
        init => SetRef(value);
    }
}

/// <summary>A T cut from a rolled I, CutHeight high.</summary>
public record SteelRolledTICut : Shape
{
    public required double CutHeight { get; init; }

    public bool MirrorY { get; init; }

    [Aggregate]
    public required SteelRolledI Subshape
    {
        get => GetRef<SteelRolledI>();
        init => SetRef(value);
    }
}
