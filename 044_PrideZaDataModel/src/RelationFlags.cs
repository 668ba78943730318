namespace PrideZa.DataModel;

/// <summary>
/// How an entity relates to an entity it refers to.
/// </summary>
[Flags]
public enum RelationFlags
{
    /// <summary>A plain reference: the target must exist while it is referenced.</summary>
    None = 0,

    /// <summary>The target is owned: it is removed with its owner and has only one owner.</summary>
    Aggregate = 1,

    /// <summary>The reference does not hold the target: removing the target drops the reference.</summary>
    Loose = 2,
}
