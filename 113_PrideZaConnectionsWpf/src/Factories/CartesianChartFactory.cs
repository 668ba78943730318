namespace PrideZa.Connections.Wpf.Factories;

using System.IO;
using System.Threading.Tasks;
using System.Windows.Threading;

using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.Connections.Wpf.Helpers;

/// <summary>
/// Builds the report's charts with <see cref="CartesianChartModelTool"/> and renders them, both on the render
/// dispatcher the factory is bound to (the chart settings hold WPF brushes, which stay on the thread that made
/// them).
/// </summary>
public sealed class CartesianChartFactory : ICartesianChartFactory
{
	private readonly ICartesianChartRenderer renderer;
	private readonly Dispatcher dispatcher;

	public CartesianChartFactory(ICartesianChartRenderer renderer, Dispatcher dispatcher)
	{
		this.renderer = renderer;
		this.dispatcher = dispatcher;
	}

	/// <summary>The load-resistance chart of a capacity analysis; the report writes its caption, so the chart has no title.</summary>
	public Task<Stream> CreateAndRenderAsync(AnalysisCheckResData data, CapacityChartLabels labels, int pictWidth, int pictHeight)
		=> this.dispatcher.InvokeAsync(() => this.renderer.Render(
			CartesianChartModelTool.CreateCapacityDiagram(string.Empty, data, labels.EpsPlate, labels.DesignLoad, labels.DesignResistance, labels.Load),
			pictWidth,
			pictHeight)).Task;

	/// <summary>The stiffness chart of one result: force-deformation for the axial component, moment-rotation for the others.</summary>
	public Task<Stream> CreateAndRenderAsync(StiffnessChekData data, string title, int pictWidth, int pictHeight)
		=> this.dispatcher.InvokeAsync(() => this.renderer.Render(
			data.ComponentId == StiffnessChekData.LoadComponent.Fx
				? CartesianChartModelTool.CreateNormalForceStiffnessDiagram(title, data)
				: CartesianChartModelTool.CreateMomentStiffnessDiagram(title, data),
			pictWidth,
			pictHeight)).Task;
}
