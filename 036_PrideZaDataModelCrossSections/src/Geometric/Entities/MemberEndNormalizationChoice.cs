namespace PrideZa.DataModel.Geometric.Entities;

/// <summary>
/// The operator's choice for an end that several counterparts could be normalized to.
/// </summary>
public enum MemberEndNormalizationChoice
{
    /// <summary>
    /// Not asked, or no answer.
    /// </summary>
    None,

    /// <summary>
    /// Normalize to the nearest counterpart.
    /// </summary>
    Nearest,

    /// <summary>
    /// Prefer the counterpart reached by extending the member beyond its end.
    /// </summary>
    ReachBeyondEnd,
}
