using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;

namespace PrideZa.DataModel.Checkbot;

/// <summary>
/// The analyses a connection is checked by.
/// </summary>
public enum ConnectionAnalysisType
{
    StressStrain,
    Stiffness,
    Buckling,
}

/// <summary>
/// The outcome of one analysis of a connection check.
/// </summary>
public record ConnectionCheckResult : Entity
{
    public ConnectionAnalysisType AnalysisType { get; init; }

    public bool Passed { get; init; }

    public double? MaxUtilizationPercent { get; init; }

    /// <summary>
    /// The error the analysis stopped on; null when it ran.
    /// </summary>
    public string? Error { get; init; }

    /// <summary>
    /// The version of the connection input the analysis ran on, so a result of a changed connection is known stale.
    /// </summary>
    public string InputVersion { get; init; } = string.Empty;

    [Aggregate]
    public EntityList<ConnectionCheckResultItem> Checks
    {
        get => GetRefList<ConnectionCheckResultItem>();
        init => SetRefList(value);
    }
}

/// <summary>
/// One check of a <see cref="ConnectionCheckResult"/>.
/// </summary>
public record ConnectionCheckResultItem : Entity
{
    public string Name { get; init; } = string.Empty;

    public bool Passed { get; init; }

    public string? Message { get; init; }

    public bool Skipped { get; init; }

    public double? UtilizationPercent { get; init; }

    public double? BucklingFactor { get; init; }

    public string? Category { get; init; }

    public string? LoadCase { get; init; }
}
