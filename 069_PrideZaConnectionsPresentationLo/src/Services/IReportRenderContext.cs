/*
 * Bundles a model image renderer, a 2D scene renderer and a chart factory behind one disposable
 * object.
 */
namespace PrideZa.Connections.PresentationLogic.Services;

public interface IReportRenderContext : IDisposable
{
	IModelImageRenderer ModelImageRenderer { get; }

	IScene2DRenderer Scene2DRenderer { get; }

	ICartesianChartFactory CartesianChartFactory { get; }
}
