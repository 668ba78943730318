// Stands in for the model builder of the chart library SyneLin.Controls.CartesianChart (not held by any
// part, not served): it collects what 113's chart tool adds into a CartesianChartModel.
using System.Collections.Generic;
using System.Windows;
using SyneLin.Controls.CartesianChart.Model;

namespace SyneLin.Controls.CartesianChart
{
	/// <summary>Builds a <see cref="CartesianChartModel"/> step by step.</summary>
	public class CartesianChartModelBuilder
	{
		/// <summary>The model built so far.</summary>
		public CartesianChartModel Model { get; } = new CartesianChartModel();

		public void AddChartTitle(string title) => Model.Title = title;

		/// <summary>Adds a line through <paramref name="points"/>, named <paramref name="name"/> in the legend.</summary>
		public void AddSplineSeries(IList<IChartPoint> points, SeriesSetting setting, string name)
			=> Model.Series.Add(new ChartSeries { Points = points, Setting = setting, Name = name });

		/// <summary>Adds a line across the chart at <paramref name="y"/> with its label.</summary>
		public void AddHorizontalLineAnnotation(string label, double y, LineAnnotationSetting setting)
			=> Model.LineAnnotations.Add(new LineAnnotation { Label = label, Value = y, Setting = setting });

		/// <summary>Adds a marked point at (<paramref name="x"/>, <paramref name="y"/>) with its label.</summary>
		public void AddPointAnnotation(string label, double x, double y, PointAnnotationSetting setting)
			=> Model.PointAnnotations.Add(new PointAnnotation { Label = label, X = x, Y = y, Setting = setting });

		/// <summary>Sets the horizontal axis; this chart draws it at the bottom.</summary>
		public void AddXAxis(string title, AxisSetting setting, VerticalAlignment position)
			=> Model.XAxis = new ChartAxis { Title = title, Setting = setting };

		/// <summary>Sets the vertical axis; this chart draws it on the left.</summary>
		public void AddYAxis(string title, AxisSetting setting, HorizontalAlignment position)
			=> Model.YAxis = new ChartAxis { Title = title, Setting = setting };

		public void AddLegend() => Model.ShowLegend = true;
	}
}
