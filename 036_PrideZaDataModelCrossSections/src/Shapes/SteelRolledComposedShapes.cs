// Rolled shapes built from one rolled component: doubled at a distance, or an I cut into a T.
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;

namespace PrideZa.DataModel.CrossSections.Shapes;

/// <summary>SteelRolledDoubleI shape.</summary>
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

/// <summary>SteelRolledDoubleL shape.</summary>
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

/// <summary>SteelRolledDoubleU shape.</summary>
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

/// <summary>SteelRolledTICut shape.</summary>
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
