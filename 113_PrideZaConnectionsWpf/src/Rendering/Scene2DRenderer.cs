extern alias SceneDrw2D;

namespace PrideZa.Connections.Wpf.Rendering;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

using CI.Geometry3D;
using CI.GraphicModel.Strategy.RegionStrategy;
using CI.SceneDrw2D;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using GALVENO.Results.Presenter;
using PrideZa.ConnectionBasicTypes.SharedSettings;
using PrideZa.Connections.PresentationLogic.Scene;
using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.ReportTools.Providers;
using SyneLin.Connections.Model;
using SyneLin.WsBase.SharedSettings;
using SyneLin.WsLibCssService;

using Scene2D = SceneDrw2D::CI.SceneDrw2D.Scene2D;
using ScenePen = CI.SceneDrw2D.Scene2D.Pen;
using FontPattern = CI.SceneDrw2D.Scene2D.FontPattern;
using MarkShape = CI.SceneDrw2D.Scene2D.MarkShape;
using TextAlign = CI.SceneDrw2D.Scene2D.TextAlign;

/// <summary>
/// Renders the report's 2D pictures to PNG streams on the render dispatcher it is bound to: 2D scenes fitted
/// into the picture, the colour legends of result and temperature pictures and the check picture of the
/// plates. Each picture carries the watermark of <see cref="IWatermarkProvider"/>.
/// </summary>
public sealed class Scene2DRenderer : IScene2DRenderer
{
	/// <summary>The bands of a result or temperature legend, as the result meshes and temperature colours use.</summary>
	private const int LegendBandCount = 20;

	/// <summary>The margin around a fitted scene, as a share of the picture's smaller side.</summary>
	private const double FitMargin = 0.05;

	/// <summary>The pixel size of the check picture, whose callers give none.</summary>
	private const int CheckPictureWidth = 1200;
	private const int CheckPictureHeight = 900;

	private const double MetresPerInch = 0.0254;
	private static readonly Typeface Typeface = new("Arial");

	private readonly IWatermarkProvider watermarkProvider;
	private readonly Dispatcher dispatcher;

	public Scene2DRenderer(IWatermarkProvider watermarkProvider, Dispatcher dispatcher)
	{
		this.watermarkProvider = watermarkProvider;
		this.dispatcher = dispatcher;
	}

	/// <summary>Draws the scene fitted into the picture at the given resolution.</summary>
	public Stream RenderScene2D(Scene2D scene, CultureInfo cultureInfo, int pictWidth, int pictHeight, double dpiX, double dpiY)
		=> this.dispatcher.Invoke(() => this.Render(pictWidth, pictHeight, dpiX, dpiY, (dc, size) => DrawScene(dc, scene, size, cultureInfo)));

	public Stream RenderScene2DWithAutoZoom(Scene2D scene, CultureInfo cultureInfo, int pictWidth, int pictHeight)
		=> this.RenderScene2D(scene, cultureInfo, pictWidth, pictHeight, 96, 96);

	/// <summary>
	/// The legend of a picture of <paramref name="presentation"/>: the bands of the presented result for model
	/// results, otherwise the check levels (red from 100 %, orange from the warning level, green from the optimal
	/// level, grey below).
	/// </summary>
	public Stream RenderLegendSceneReport(IResultsData resultsData, eSelectedPresentation presentation, CultureInfo cultureInfo, int pictWidth, int pictHeight, double dpiX, double dpiY)
	{
		var rows = presentation == eSelectedPresentation.ModelResults
			? ResultBandRows(resultsData, cultureInfo)
			: CheckLevelRows(resultsData, cultureInfo);
		return this.dispatcher.Invoke(() => this.Render(pictWidth, pictHeight, dpiX, dpiY, (dc, size) => DrawLegend(dc, rows, size, cultureInfo)));
	}

	/// <summary>The legend of the temperature colours: the bands from the lowest to the highest temperature [°C].</summary>
	public Stream RenderTemperatureLegendSceneReport(IResultsData resultsData, CultureInfo cultureInfo, int pictWidth, int pictHeight, double dpiX, double dpiY, IList<double> temperatures)
	{
		var rows = new List<(System.Drawing.Color Color, string Text)>();
		if (temperatures.Count > 0)
		{
			var isobands = new Isobands(LegendBandCount);
			isobands.PrepareIsobandLimits(LegendBandCount, temperatures.Min(), temperatures.Max());
			rows.AddRange(isobands.BaseBands.Select(band => (band.Color, $"{band.MinValue.ToString("F0", cultureInfo)} - {band.MaxValue.ToString("F0", cultureInfo)} °C")));
		}

		return this.dispatcher.Invoke(() => this.Render(pictWidth, pictHeight, dpiX, dpiY, (dc, size) => DrawLegend(dc, rows, size, cultureInfo)));
	}

	/// <summary>
	/// The check picture: the plates of the connection in an isometric view, each filled in the colour of its
	/// plastic strain check (as the check scene colours it) or, without a result, in the palette's plate colour,
	/// edged in the palette's section colour on its background.
	/// </summary>
	public Task<Stream> RenderCheckImageAsync(CheckSetupData checkSetupData, ConnectionDrawingSetup drawSetup, CheckResultsData checkResultsData, IConnectionModel connectionModel, ISteelSettingsProvider steelSettingsProvider, CodeType designCode, IConItemFEM conItemFEM, IResultsData resultsData, IConItemWeldPresentation conItemWeldPresentation, PaletteSettingData paletteSettingData, CultureInfo cultureInfo)
	{
		var limits = ConnectionCheckLimits.From(resultsData);
		var faces = new List<(Point[] Outline, double Depth, Color Fill)>();
		foreach (IPlate plate in ConnectionResultMeshBuilder.GetPlates(connectionModel))
		{
			IPolyLine3D outline = plate.Geometry?.Outline;
			if (outline == null || outline.Count == 0)
			{
				continue;
			}

			var points = Enumerable.Range(0, outline.Count).Select(i => outline[i].StartPoint).ToList();
			Color fill = checkResultsData?.Plates != null && checkResultsData.Plates.TryGetValue(plate.UniqueId, out var result)
				? ToMedia(ConnectionCheckColors.Plate(plate.Material, result.MaxStrain, limits))
				: paletteSettingData.Plates;
			faces.Add((points.Select(Isometric).ToArray(), points.Average(p => (p.X + p.Y + p.Z) / Math.Sqrt(3)), fill));
		}

		return this.dispatcher.InvokeAsync(() => this.Render(CheckPictureWidth, CheckPictureHeight, 96, 96, (dc, size) =>
		{
			dc.DrawRectangle(new SolidColorBrush(paletteSettingData.Background2), null, new Rect(size));
			if (faces.Count == 0)
			{
				return;
			}

			var bounds = Rect.Empty;
			foreach (var face in faces)
			{
				foreach (Point p in face.Outline)
				{
					bounds.Union(p);
				}
			}

			Func<Point, Point> toView = Fit(bounds, size);
			var edge = new Pen(new SolidColorBrush(paletteSettingData.Section), 1);
			// The farthest plates first, so nearer ones cover them.
			foreach (var face in faces.OrderBy(f => f.Depth))
			{
				var geometry = new StreamGeometry();
				using (var context = geometry.Open())
				{
					context.BeginFigure(toView(face.Outline[0]), true, true);
					context.PolyLineTo(face.Outline.Skip(1).Select(toView).ToList(), true, true);
				}

				dc.DrawGeometry(new SolidColorBrush(face.Fill), edge, geometry);
			}
		})).Task;
	}

	/// <summary>Writes a bitmap as PNG into a new stream, positioned at its start.</summary>
	internal static Stream EncodePng(BitmapSource bitmap)
	{
		var encoder = new PngBitmapEncoder();
		encoder.Frames.Add(BitmapFrame.Create(bitmap));
		var stream = new MemoryStream();
		encoder.Save(stream);
		stream.Position = 0;
		return stream;
	}

	/// <summary>
	/// Draws a picture of <paramref name="pictWidth"/> x <paramref name="pictHeight"/> pixels at the given
	/// resolution: white, then what <paramref name="draw"/> draws in device-independent units, then the watermark.
	/// </summary>
	private Stream Render(int pictWidth, int pictHeight, double dpiX, double dpiY, Action<DrawingContext, Size> draw)
	{
		var size = new Size(pictWidth * 96.0 / dpiX, pictHeight * 96.0 / dpiY);
		var visual = new DrawingVisual();
		using (DrawingContext dc = visual.RenderOpen())
		{
			dc.DrawRectangle(Brushes.White, null, new Rect(size));
			draw(dc, size);
			this.DrawWatermark(dc, size);
		}

		var bitmap = new RenderTargetBitmap(pictWidth, pictHeight, dpiX, dpiY, PixelFormats.Pbgra32);
		bitmap.Render(visual);
		return EncodePng(bitmap);
	}

	/// <summary>The watermark across the middle of the picture, faint, about four fifths of its width.</summary>
	private void DrawWatermark(DrawingContext dc, Size size)
	{
		string? watermark = this.watermarkProvider.Watermark;
		if (string.IsNullOrEmpty(watermark))
		{
			return;
		}

		var probe = Text(watermark, 100, Brushes.Black, CultureInfo.InvariantCulture);
		double fontSize = Math.Max(1, 100 * size.Width * 0.8 / Math.Max(1, probe.Width));
		var text = Text(watermark, fontSize, new SolidColorBrush(Color.FromArgb(60, 128, 128, 128)), CultureInfo.InvariantCulture);
		dc.DrawText(text, new Point((size.Width - text.Width) / 2, (size.Height - text.Height) / 2));
	}

	/// <summary>Draws the scene's items fitted into <paramref name="size"/>, the scene's y axis up.</summary>
	private static void DrawScene(DrawingContext dc, Scene2D scene, Size size, CultureInfo cultureInfo)
	{
		if (scene.Items.Count == 0)
		{
			return;
		}

		var bounds = Rect.Empty;
		foreach (ItemBase item in scene.Items)
		{
			var boundary = item.Boundary;
			bounds.Union(new Rect(boundary.X, boundary.Y, boundary.Width, boundary.Height));
		}

		// Flipped so that the scene's y runs up the picture.
		var flipped = new Rect(bounds.X, -bounds.Bottom, bounds.Width, bounds.Height);
		Func<Point, Point> fit = Fit(flipped, size);
		var context = new SceneDC(dc, p => fit(new Point(p.X, -p.Y)), ScaleOf(flipped, size), cultureInfo);
		foreach (ItemBase item in scene.Items)
		{
			item.Draw(context);
		}
	}

	/// <summary>Pixels (device-independent) per scene unit when <paramref name="bounds"/> is fitted into <paramref name="size"/>.</summary>
	private static double ScaleOf(Rect bounds, Size size)
	{
		double margin = Math.Min(size.Width, size.Height) * FitMargin;
		double scaleX = bounds.Width > 0 ? (size.Width - 2 * margin) / bounds.Width : double.PositiveInfinity;
		double scaleY = bounds.Height > 0 ? (size.Height - 2 * margin) / bounds.Height : double.PositiveInfinity;
		double scale = Math.Min(scaleX, scaleY);
		return double.IsInfinity(scale) ? 1 : scale;
	}

	/// <summary>The mapping that fits <paramref name="bounds"/> centred into <paramref name="size"/>.</summary>
	private static Func<Point, Point> Fit(Rect bounds, Size size)
	{
		double scale = ScaleOf(bounds, size);
		double offsetX = (size.Width - bounds.Width * scale) / 2;
		double offsetY = (size.Height - bounds.Height * scale) / 2;
		return p => new Point(offsetX + (p.X - bounds.X) * scale, offsetY + (p.Y - bounds.Y) * scale);
	}

	/// <summary>An isometric view from (1, 1, 1): right along (-1, 1, 0), up along (-1, -1, 2); the picture's y runs down.</summary>
	private static Point Isometric(IPoint3D p)
		=> new((-p.X + p.Y) / Math.Sqrt(2), -(-p.X - p.Y + 2 * p.Z) / Math.Sqrt(6));

	/// <summary>The bands of the presented result, highest first, with their limits in the result's unit.</summary>
	private static List<(System.Drawing.Color Color, string Text)> ResultBandRows(IResultsData resultsData, CultureInfo cultureInfo)
	{
		var isobands = new Isobands(LegendBandCount);
		isobands.PrepareIsobandLimits(LegendBandCount, resultsData.MinValue, resultsData.MaxValue);
		var unit = resultsData.ResultsSettings?.ActResultsProp?.Unit;
		string Format(double value) => unit?.Convert(value, typeof(string), null, cultureInfo)?.ToString() ?? value.ToString("G4", cultureInfo);
		string sign = unit?.Convert(1.0, typeof(string), "signOnly", cultureInfo)?.ToString() ?? string.Empty;
		return isobands.BaseBands
			.OrderByDescending(band => band.MaxValue)
			.Select(band => (band.Color, $"{Format(band.MinValue)} - {Format(band.MaxValue)} {sign}".TrimEnd()))
			.ToList();
	}

	/// <summary>The check levels of the check pictures, highest first.</summary>
	private static List<(System.Drawing.Color Color, string Text)> CheckLevelRows(IResultsData resultsData, CultureInfo cultureInfo)
	{
		string Percent(double level) => (level * 100).ToString("F0", cultureInfo) + " %";
		return
		[
			(System.Drawing.Color.Red, "≥ " + Percent(1)),
			(System.Drawing.Color.Orange, "≥ " + Percent(resultsData.WarnCheckLevel)),
			(System.Drawing.Color.GreenYellow, "≥ " + Percent(resultsData.OptimalCheckLevel)),
			(System.Drawing.Color.LightGray, "< " + Percent(resultsData.OptimalCheckLevel)),
		];
	}

	/// <summary>A column of colour boxes with their texts, filling the picture's height.</summary>
	private static void DrawLegend(DrawingContext dc, IReadOnlyList<(System.Drawing.Color Color, string Text)> rows, Size size, CultureInfo cultureInfo)
	{
		if (rows.Count == 0)
		{
			return;
		}

		double rowHeight = size.Height / rows.Count;
		double boxSize = Math.Min(rowHeight * 0.8, size.Width * 0.2);
		double fontSize = Math.Max(1, Math.Min(rowHeight * 0.6, 14));
		var outline = new Pen(Brushes.Black, 0.5);
		for (int i = 0; i < rows.Count; i++)
		{
			double top = i * rowHeight + (rowHeight - boxSize) / 2;
			dc.DrawRectangle(new SolidColorBrush(ToMedia(rows[i].Color)), outline, new Rect(2, top, boxSize, boxSize));
			var text = Text(rows[i].Text, fontSize, Brushes.Black, cultureInfo);
			dc.DrawText(text, new Point(boxSize + 8, i * rowHeight + (rowHeight - text.Height) / 2));
		}
	}

	private static Color ToMedia(System.Drawing.Color color) => Color.FromArgb(color.A, color.R, color.G, color.B);

	private static FormattedText Text(string text, double size, Brush brush, CultureInfo cultureInfo)
		=> new(text, cultureInfo, FlowDirection.LeftToRight, Typeface, size, brush, 1.0);

	/// <summary>
	/// The drawing context the scene's items draw into: points in scene units mapped onto the picture, lengths
	/// given on the output (negative, in metres) turned into scene units at the picture's 96 units per inch.
	/// </summary>
	private sealed class SceneDC : ISceneDC, ISceneItemDC
	{
		private static readonly ScenePen DefaultPen = new(Colors.Black, -0.00025);
		private readonly DrawingContext dc;
		private readonly Func<Point, Point> toView;
		private readonly double scale;
		private readonly CultureInfo cultureInfo;

		public SceneDC(DrawingContext dc, Func<Point, Point> toView, double scale, CultureInfo cultureInfo)
		{
			this.dc = dc;
			this.toView = toView;
			this.scale = scale;
			this.cultureInfo = cultureInfo;
		}

		public ISceneItemDC OpenSceneItemDC(ItemBase item) => this;

		public void CloseSceneItemDC(ISceneItemDC sceneItemDC)
		{
		}

		public ScenePen FindDefaultPen() => DefaultPen;

		public double DependLength(double length)
			=> length < 0 ? -length / MetresPerInch * 96 / this.scale : length;

		public void DrawPolyLine(Point[] points, ScenePen pen)
		{
			pen ??= DefaultPen;
			var wpfPen = new Pen(new SolidColorBrush(pen.Color), this.DependLength(pen.Width) * this.scale);
			for (int i = 1; i < points.Length; i++)
			{
				this.dc.DrawLine(wpfPen, this.toView(points[i - 1]), this.toView(points[i]));
			}
		}

		public void DrawText(string text, double size, Point position, double angle, Point offset, TextAlign align, FontPattern fontPattern)
		{
			fontPattern ??= FontPattern.Default;
			double height = this.DependLength(fontPattern.Height > 0 ? fontPattern.Height : size) * this.scale;
			var formatted = new FormattedText(text ?? string.Empty, this.cultureInfo, FlowDirection.LeftToRight, new Typeface(fontPattern.FontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal), Math.Max(1, height), new SolidColorBrush(fontPattern.Color), 1.0);
			Point at = this.toView(new Point(position.X + offset.X, position.Y + offset.Y));
			(double dx, double dy) = align switch
			{
				TextAlign.BaseLeft or TextAlign.LeftBase => (0, -formatted.Baseline),
				TextAlign.HCenterBase => (-formatted.Width / 2, -formatted.Baseline),
				TextAlign.RightBase => (-formatted.Width, -formatted.Baseline),
				TextAlign.LeftHCenter => (0, -formatted.Height / 2),
				TextAlign.RightHCenter => (-formatted.Width, -formatted.Height / 2),
				TextAlign.BottomLeft => (0, -formatted.Height),
				_ => (-formatted.Width / 2, -formatted.Height / 2),
			};

			// The scene turns counter-clockwise with its y axis up; the picture's y runs down.
			this.dc.PushTransform(new RotateTransform(-angle * 180 / Math.PI, at.X, at.Y));
			if (fontPattern.Background != null)
			{
				this.dc.DrawRectangle(fontPattern.Background, null, new Rect(at.X + dx, at.Y + dy, formatted.Width, formatted.Height));
			}

			this.dc.DrawText(formatted, new Point(at.X + dx, at.Y + dy));
			this.dc.Pop();
		}

		public void DrawMark(Point position, MarkShape shape, double size, Color stroke, Color fill)
		{
			Point at = this.toView(position);
			double radius = this.DependLength(size) * this.scale / 2;
			var pen = new Pen(new SolidColorBrush(stroke), 1);
			switch (shape)
			{
				case MarkShape.Cross:
					this.dc.DrawLine(pen, new Point(at.X - radius, at.Y - radius), new Point(at.X + radius, at.Y + radius));
					this.dc.DrawLine(pen, new Point(at.X - radius, at.Y + radius), new Point(at.X + radius, at.Y - radius));
					break;
				case MarkShape.Target:
					this.dc.DrawEllipse(new SolidColorBrush(fill), pen, at, radius, radius);
					this.dc.DrawLine(pen, new Point(at.X - radius, at.Y), new Point(at.X + radius, at.Y));
					this.dc.DrawLine(pen, new Point(at.X, at.Y - radius), new Point(at.X, at.Y + radius));
					break;
				default:
					this.dc.DrawEllipse(new SolidColorBrush(fill), pen, at, radius, radius);
					break;
			}
		}
	}
}
