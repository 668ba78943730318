// Stands in for the chart control of the chart library SyneLin.Controls.CartesianChart (not held by any part,
// not served): a plain drawing of the model it is given. The plot area is ranged on the axis limits set and
// else on the data, with five ticks on each axis; series are drawn as straight segments through their points,
// line annotations across the plot with their labels at the set corner, point annotations as circles, and the
// legend lists the series in the top right corner.
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using SyneLin.Controls.CartesianChart.Model;

namespace SyneLin.Controls.CartesianChart
{
	/// <summary>A chart element drawing a <see cref="CartesianChartModel"/>.</summary>
	public class CartesianChart : FrameworkElement
	{
		private const double LeftMargin = 70;
		private const double RightMargin = 20;
		private const double TopMargin = 34;
		private const double BottomMargin = 50;
		private const double FontSize = 11;
		private const int TickCount = 5;
		private static readonly Typeface Typeface = new Typeface("Arial");

		/// <summary>The model drawn.</summary>
		public CI.Common.Models.ICartesianChartModel Model { get; set; }

		protected override void OnRender(DrawingContext dc)
		{
			dc.DrawRectangle(Brushes.White, null, new Rect(0, 0, ActualWidth, ActualHeight));
			if (Model is not CartesianChartModel model)
			{
				return;
			}

			Rect plot = new Rect(LeftMargin, TopMargin, Math.Max(1, ActualWidth - LeftMargin - RightMargin), Math.Max(1, ActualHeight - TopMargin - BottomMargin));
			var xs = model.Series.SelectMany(s => s.Points).Select(p => p.X).Concat(model.PointAnnotations.Select(a => a.X)).DefaultIfEmpty(0).ToList();
			var ys = model.Series.SelectMany(s => s.Points).Select(p => p.Y).Concat(model.PointAnnotations.Select(a => a.Y))
				.Concat(model.LineAnnotations.Select(a => a.Value)).DefaultIfEmpty(0).ToList();
			(double xMin, double xMax) = Range(model.XAxis?.Setting, xs);
			(double yMin, double yMax) = Range(model.YAxis?.Setting, ys);
			Point ToScreen(double x, double y) => new Point(
				plot.Left + (x - xMin) / (xMax - xMin) * plot.Width,
				plot.Bottom - (y - yMin) / (yMax - yMin) * plot.Height);

			if (!string.IsNullOrEmpty(model.Title))
			{
				var title = Text(model.Title, FontSize + 3, Brushes.Black);
				dc.DrawText(title, new Point((ActualWidth - title.Width) / 2, (TopMargin - title.Height) / 2));
			}

			// Axes with their ticks and titles.
			var axisPen = new Pen(Brushes.Black, 1);
			var gridPen = new Pen(Brushes.Gainsboro, 0.5);
			dc.DrawLine(axisPen, plot.BottomLeft, plot.BottomRight);
			dc.DrawLine(axisPen, plot.BottomLeft, plot.TopLeft);
			IValueConverter xUnit = Converter(model.XAxis?.Setting);
			IValueConverter yUnit = Converter(model.YAxis?.Setting);
			for (int i = 0; i <= TickCount; i++)
			{
				double x = xMin + (xMax - xMin) * i / TickCount;
				Point px = ToScreen(x, yMin);
				dc.DrawLine(gridPen, px, new Point(px.X, plot.Top));
				var xLabel = Text(Format(xUnit, x), FontSize, Brushes.Black);
				dc.DrawText(xLabel, new Point(px.X - xLabel.Width / 2, plot.Bottom + 4));

				double y = yMin + (yMax - yMin) * i / TickCount;
				Point py = ToScreen(xMin, y);
				dc.DrawLine(gridPen, py, new Point(plot.Right, py.Y));
				var yLabel = Text(Format(yUnit, y), FontSize, Brushes.Black);
				dc.DrawText(yLabel, new Point(plot.Left - yLabel.Width - 4, py.Y - yLabel.Height / 2));
			}

			if (!string.IsNullOrEmpty(model.XAxis?.Title))
			{
				var xTitle = Text(model.XAxis.Title, FontSize, Brushes.Black);
				dc.DrawText(xTitle, new Point(plot.Left + (plot.Width - xTitle.Width) / 2, plot.Bottom + 8 + xTitle.Height));
			}

			if (!string.IsNullOrEmpty(model.YAxis?.Title))
			{
				var yTitle = Text(model.YAxis.Title, FontSize, Brushes.Black);
				dc.PushTransform(new RotateTransform(-90, 4 + yTitle.Height / 2, plot.Top + plot.Height / 2));
				dc.DrawText(yTitle, new Point(4 + yTitle.Height / 2 - yTitle.Width / 2, plot.Top + plot.Height / 2 - yTitle.Height / 2));
				dc.Pop();
			}

			dc.PushClip(new RectangleGeometry(plot));
			foreach (ChartSeries series in model.Series)
			{
				var pen = new Pen(new SolidColorBrush(series.Setting.Color), series.Setting.Thickness);
				for (int i = 1; i < series.Points.Count; i++)
				{
					dc.DrawLine(pen, ToScreen(series.Points[i - 1].X, series.Points[i - 1].Y), ToScreen(series.Points[i].X, series.Points[i].Y));
				}
			}

			foreach (LineAnnotation line in model.LineAnnotations)
			{
				var pen = new Pen(new SolidColorBrush(line.Setting.Color), line.Setting.Thickness);
				if (line.Setting.Dashed)
				{
					pen.DashStyle = DashStyles.Dash;
				}

				Point from = line.Setting.Orientation == LineAnnotationSetting.OrientationEnum.Horizontal ? ToScreen(xMin, line.Value) : ToScreen(line.Value, yMin);
				Point to = line.Setting.Orientation == LineAnnotationSetting.OrientationEnum.Horizontal ? ToScreen(xMax, line.Value) : ToScreen(line.Value, yMax);
				dc.DrawLine(pen, from, to);
				DrawLabel(dc, line.Label, line.Setting, line.Setting.LabelHorizontalAlignment == HorizontalAlignment.Right ? to : from);
			}

			foreach (PointAnnotation point in model.PointAnnotations)
			{
				Point at = ToScreen(point.X, point.Y);
				dc.DrawEllipse(new SolidColorBrush(point.Setting.Color), new Pen(Brushes.Black, 0.5), at, 4, 4);
				DrawLabel(dc, point.Label, point.Setting, at);
			}

			dc.Pop();

			if (model.ShowLegend && model.Series.Count > 0)
			{
				double rowHeight = FontSize + 6;
				double width = 30 + model.Series.Max(s => Text(s.Name ?? string.Empty, FontSize, Brushes.Black).Width);
				var box = new Rect(plot.Right - width - 8, plot.Top + 4, width + 4, rowHeight * model.Series.Count + 4);
				dc.DrawRectangle(Brushes.White, new Pen(Brushes.Gray, 0.5), box);
				for (int i = 0; i < model.Series.Count; i++)
				{
					double y = box.Top + 2 + rowHeight * (i + 0.5);
					dc.DrawLine(new Pen(new SolidColorBrush(model.Series[i].Setting.Color), model.Series[i].Setting.Thickness), new Point(box.Left + 4, y), new Point(box.Left + 22, y));
					var name = Text(model.Series[i].Name ?? string.Empty, FontSize, Brushes.Black);
					dc.DrawText(name, new Point(box.Left + 26, y - name.Height / 2));
				}
			}
		}

		/// <summary>The axis limits set, else the data's range (from 0 when all data lie on one side of it).</summary>
		private static (double Min, double Max) Range(AxisSetting setting, System.Collections.Generic.IList<double> values)
		{
			double min = setting?.MinValue ?? Math.Min(0, values.Min());
			double max = setting?.MaxValue ?? Math.Max(0, values.Max());
			if (!(max > min))
			{
				max = min + 1;
			}

			return (min, max);
		}

		/// <summary>The converter of CI.Common.UnitConverters the axis names; null when it names none.</summary>
		private static IValueConverter Converter(AxisSetting setting)
		{
			if (string.IsNullOrEmpty(setting?.UnitConverter))
			{
				return null;
			}

			Type type = typeof(CI.Common.UnitConverters.StraightConverter).Assembly.GetType("CI.Common.UnitConverters." + setting.UnitConverter);
			return type != null && typeof(IValueConverter).IsAssignableFrom(type) && !type.IsAbstract
				? (IValueConverter)Activator.CreateInstance(type)
				: null;
		}

		private static string Format(IValueConverter unit, double value)
			=> unit?.Convert(value, typeof(string), null, CultureInfo.CurrentUICulture)?.ToString() ?? value.ToString("G4", CultureInfo.CurrentUICulture);

		private static FormattedText Text(string text, double size, Brush brush)
			=> new FormattedText(text, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, Typeface, size, brush, 1.0);

		/// <summary>Writes <paramref name="label"/> beside <paramref name="anchor"/> at the corner its setting asks for.</summary>
		private static void DrawLabel(DrawingContext dc, string label, AnnotationSetting setting, Point anchor)
		{
			if (string.IsNullOrEmpty(label))
			{
				return;
			}

			var text = Text(label, FontSize, Brushes.Black);
			double x = setting.LabelHorizontalAlignment == HorizontalAlignment.Right ? anchor.X - text.Width - 4 : anchor.X + 4;
			double y = setting.LabelVerticalAlignment == VerticalAlignment.Bottom ? anchor.Y + 2 : anchor.Y - text.Height - 2;
			dc.DrawRectangle(setting.LabelBackground, null, new Rect(x - 1, y, text.Width + 2, text.Height));
			dc.DrawText(text, new Point(x, y));
		}
	}
}
