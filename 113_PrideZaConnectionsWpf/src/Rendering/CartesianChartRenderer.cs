namespace PrideZa.Connections.Wpf.Rendering;

using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using CI.Common.Models;
using PrideZa.Connections.PresentationLogic.Services;
using SyneLin.Controls.CartesianChart;

/// <summary>
/// Renders a chart model through the chart control into a PNG of the given pixel size. It creates WPF
/// elements, so it runs on an STA thread with a dispatcher (the report context's render dispatcher).
/// </summary>
public sealed class CartesianChartRenderer : ICartesianChartRenderer
{
	public Stream Render(ICartesianChartModel chartData, int pictWidth, int pictHeight)
	{
		var chart = new CartesianChart { Model = chartData, Width = pictWidth, Height = pictHeight };
		chart.Measure(new Size(pictWidth, pictHeight));
		chart.Arrange(new Rect(0, 0, pictWidth, pictHeight));
		chart.UpdateLayout();

		var bitmap = new RenderTargetBitmap(pictWidth, pictHeight, 96, 96, PixelFormats.Pbgra32);
		bitmap.Render(chart);
		return Scene2DRenderer.EncodePng(bitmap);
	}
}
