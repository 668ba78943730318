// Closed boxes composed of two or four rolled components. All dimensions come from the one component Subshape.
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;

namespace PrideZa.DataModel.CrossSections.Shapes;

/// <summary>A box of two rolled Is side by side.</summary>
public record SteelComposedBox2I : Shape
{
    [Aggregate]
    public required SteelRolledI Subshape
    {
        get => GetRef<SteelRolledI>();
        init => SetRef(value);
    }
}

/// <summary>A box of two rolled angles.</summary>
public record SteelComposedBox2L : Shape
{
    [Aggregate]
    public required SteelRolledAngle Subshape
    {
        get => GetRef<SteelRolledAngle>();
        init => SetRef(value);
    }
}

/// <summary>A box of two rolled channels toe to toe.</summary>
public record SteelComposedBox2U : Shape
{
    [Aggregate]
    public required SteelRolledChannel Subshape
    {
        get => GetRef<SteelRolledChannel>();
        init => SetRef(value);
    }
}

/// <summary>A box of four rolled angles, one in each corner.</summary>
public record SteelComposedBox4L : Shape
{
    [Aggregate]
    public required SteelRolledAngle Subshape
    {
        get => GetRef<SteelRolledAngle>();
        init => SetRef(value);
    }
}
