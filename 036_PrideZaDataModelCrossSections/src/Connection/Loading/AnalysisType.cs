namespace PrideZa.DataModel.Connection.Loading;

/// <summary>
/// The kind of analysis a connection is checked by; it selects the load effects used.
/// </summary>
public enum AnalysisType
{
    UltimateLimitState,
    ServiceLimitState,
    FatigueLimitState,
}
