namespace PrideZa.DataModel.Geometric.Entities;

/// <summary>
/// How the end normalization came out for one member end.
/// </summary>
public enum MemberEndNormalizationOutcome
{
    /// <summary>
    /// The end was left where it was modelled: no counterpart to meet.
    /// </summary>
    None,

    /// <summary>
    /// The end was moved onto its counterpart.
    /// </summary>
    Moved,

    /// <summary>
    /// The end meets the end of a collinear member: the two form a splice.
    /// </summary>
    Spliced,

    /// <summary>
    /// A counterpart was found beyond the allowed move; the end was left as modelled.
    /// </summary>
    BeyondLimit,

    /// <summary>
    /// Several counterparts qualify; the operator's choice decides.
    /// </summary>
    Ambiguous,
}
