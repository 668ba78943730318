namespace PrideZa.DataModel.Converters.Geometric.ConnectionDetection;

/// <summary>
/// Creates connection detection strategies.
/// </summary>
public interface IConnectionDetectionStrategyFactory
{
    /// <summary>Creates the strategy implementing <paramref name="algorithm"/>.</summary>
    IConnectionDetectionStrategy Create(ConnectionDetectionAlgorithm algorithm);
}
