namespace PrideZa.CssData.Shapes;

/// <summary>Type of a weld of a welded cross-section; Undefined means no weld.</summary>
public enum WeldType
{
    Undefined,
    Fillet,
    ContactWeldB,
    PartialPenetration,
    FullyMatted,
    FlareV,
    FlarePartialPenetration,
    FlareBevel
}

/// <summary>A weld of a welded cross-section: its type and size.</summary>
public sealed record Weld(WeldType Type, double Size)
{
    public Weld() : this(WeldType.Undefined, 0) { }
}
