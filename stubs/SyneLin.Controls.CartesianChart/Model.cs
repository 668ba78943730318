// Stands in for the model side of the chart library SyneLin.Controls.CartesianChart (not held by any part,
// not served): the chart model, its points, series, annotations and axes with their settings, as 113's chart
// tool fills them through CartesianChartModelBuilder.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using CI.Common.Models;

namespace SyneLin.Controls.CartesianChart.Model
{
	/// <summary>A point of a series or annotation in chart coordinates.</summary>
	public interface IChartPoint
	{
		double X { get; }

		double Y { get; }
	}

	/// <summary>A point given by its X and Y values.</summary>
	public class XYChartPoint : IChartPoint
	{
		public XYChartPoint(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; set; }

		public double Y { get; set; }
	}

	/// <summary>How a series line is drawn.</summary>
	public class SeriesSetting
	{
		public Color Color { get; set; }

		public double Thickness { get; set; }

		/// <summary>A solid line of <paramref name="thickness"/> pixels in <paramref name="color"/>.</summary>
		public static SeriesSetting NewSolidLineSetting(double thickness, Color color)
			=> new SeriesSetting { Color = color, Thickness = thickness };
	}

	/// <summary>What an annotation's label looks like and where it sits.</summary>
	public abstract class AnnotationSetting
	{
		public Color Color { get; set; }

		public VerticalAlignment LabelVerticalAlignment { get; set; } = VerticalAlignment.Top;

		public HorizontalAlignment LabelHorizontalAlignment { get; set; } = HorizontalAlignment.Left;

		/// <summary>The box behind the label; white unless set.</summary>
		public Brush LabelBackground { get; set; } = Brushes.White;
	}

	/// <summary>How a line annotation (a limit line across the chart) is drawn.</summary>
	public class LineAnnotationSetting : AnnotationSetting
	{
		public enum OrientationEnum
		{
			Horizontal,
			Vertical,
		}

		public OrientationEnum Orientation { get; set; }

		public double Thickness { get; set; }

		public bool Dashed { get; set; }

		/// <summary>A dashed line of <paramref name="thickness"/> pixels in <paramref name="color"/>.</summary>
		public static LineAnnotationSetting NewDashedLineAnnotation(Color color, OrientationEnum orientation, double thickness)
			=> new LineAnnotationSetting { Color = color, Orientation = orientation, Thickness = thickness, Dashed = true };
	}

	/// <summary>How a point annotation is drawn.</summary>
	public class PointAnnotationSetting : AnnotationSetting
	{
		/// <summary>True to draw a flag line from the point to its label.</summary>
		public bool Flag { get; set; }

		/// <summary>A filled circle in <paramref name="color"/> with a flag to its label.</summary>
		public static PointAnnotationSetting NewCircleWithFlag(Color color)
			=> new PointAnnotationSetting { Color = color, Flag = true };
	}

	/// <summary>The scale of an axis.</summary>
	public class AxisSetting
	{
		public enum AxisTypeEnum
		{
			Linear,
		}

		public AxisTypeEnum AxisType { get; set; }

		/// <summary>The name of the CI.Common.UnitConverters converter the tick values are shown with; none shows plain numbers.</summary>
		public string UnitConverter { get; set; }

		/// <summary>The axis maximum; null ranges the axis on the data.</summary>
		public double? MaxValue { get; set; }

		/// <summary>The axis minimum; null ranges the axis on the data.</summary>
		public double? MinValue { get; set; }
	}

	/// <summary>A line series.</summary>
	public class ChartSeries
	{
		public IList<IChartPoint> Points { get; set; }

		public SeriesSetting Setting { get; set; }

		public string Name { get; set; }
	}

	/// <summary>A labelled horizontal or vertical line at a value.</summary>
	public class LineAnnotation
	{
		public string Label { get; set; }

		public double Value { get; set; }

		public LineAnnotationSetting Setting { get; set; }
	}

	/// <summary>A labelled point.</summary>
	public class PointAnnotation
	{
		public string Label { get; set; }

		public double X { get; set; }

		public double Y { get; set; }

		public PointAnnotationSetting Setting { get; set; }
	}

	/// <summary>An axis: its title, scale and the side it is drawn on.</summary>
	public class ChartAxis
	{
		public string Title { get; set; }

		public AxisSetting Setting { get; set; }
	}

	/// <summary>The chart model.</summary>
	public class CartesianChartModel : ICartesianChartModel
	{
		public string Title { get; set; }

		public List<ChartSeries> Series { get; } = new List<ChartSeries>();

		public List<LineAnnotation> LineAnnotations { get; } = new List<LineAnnotation>();

		public List<PointAnnotation> PointAnnotations { get; } = new List<PointAnnotation>();

		public ChartAxis XAxis { get; set; }

		public ChartAxis YAxis { get; set; }

		public bool ShowLegend { get; set; }
	}
}
