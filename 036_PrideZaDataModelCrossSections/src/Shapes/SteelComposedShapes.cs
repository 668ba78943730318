// Closed boxes composed of two or four rolled components. All dimensions come from the one component Subshape.
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;

namespace PrideZa.DataModel.CrossSections.Shapes;

/// <summary>SteelComposedBox2I shape.</summary>
public record SteelComposedBox2I : Shape
{
    [Aggregate]
    public required SteelRolledI Subshape
    {
        get => GetRef<SteelRolledI>();
        init => SetRef(value);
    }
}

/// <summary>SteelComposedBox2L shape.</summary>
public record SteelComposedBox2L : Shape
{
    [Aggregate]
    public required SteelRolledAngle Subshape
    {
        get => GetRef<SteelRolledAngle>();
        init => SetRef(value);
    }
}

/// <summary>SteelComposedBox2U shape.</summary>
public record SteelComposedBox2U : Shape
{
    [Aggregate]
    public required SteelRolledChannel Subshape
    {
        get => GetRef<SteelRolledChannel>();
        init => SetRef(value);
    }
}

/// <summary>SteelComposedBox4L shape.</summary>
public record SteelComposedBox4L : Shape
{
    [Aggregate]
    public required SteelRolledAngle Subshape
    {
        get => GetRef<SteelRolledAngle>();
        init => SetRef(value);
    }
}
