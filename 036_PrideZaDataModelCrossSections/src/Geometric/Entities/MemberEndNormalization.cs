namespace PrideZa.DataModel.Geometric.Entities;

/// <summary>
/// What the end normalization did to one end of a member.
/// </summary>
public sealed record MemberEndNormalization
{
    public MemberEndNormalizationOutcome Outcome { get; init; }

    /// <summary>
    /// True when the end was moved.
    /// </summary>
    public bool Applied { get; init; }

    /// <summary>
    /// Signed move of the end along the member axis [m]; positive lengthens the member.
    /// </summary>
    public double Move { get; init; }

    /// <summary>
    /// Distance between the member axis and the counterpart's axis at the meeting point [m].
    /// </summary>
    public double AxisGap { get; init; }

    /// <summary>
    /// Name of the member the end was normalized against.
    /// </summary>
    public string CounterpartName { get; init; } = string.Empty;

    /// <summary>
    /// Largest move the normalization allowed for this end [m].
    /// </summary>
    public double Limit { get; init; }
}
