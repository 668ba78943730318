using CI.Common.Models;

namespace PrideZa.Connections.PresentationLogic.Services;

/// <summary>
/// Renders an already built chart model to a new stream.
/// </summary>
public interface ICartesianChartRenderer
{
	/// <summary>
	/// Renders the chart model to a stream. Caller owns the returned stream and must dispose it.
	/// </summary>
	Stream Render(ICartesianChartModel chartData, int pictWidth, int pictHeight);
}
