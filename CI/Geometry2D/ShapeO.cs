using System.Windows;

namespace CI.Geometry2D
{
	/// <summary>
	/// A solid circle centred at (0, 0): its outline is two half arcs.
	/// </summary>
	public class ShapeO : Region2D
	{
		private double diameter;

		/// <summary>A circle of the given diameter.</summary>
		public ShapeO(double diameter)
		{
			Diameter = diameter;
		}

		/// <summary>Diameter of the circle; setting it rebuilds the outline.</summary>
		public double Diameter
		{
			get => diameter;
			set
			{
				diameter = value;
				double r = value / 2.0;
				var outline = new PolyLine2D(2) { StartPoint = new Point(r, 0) };
				outline.Segments.Add(new CircularArcSegment2D(new Point(-r, 0), new Point(0, r)));
				outline.Segments.Add(new CircularArcSegment2D(new Point(r, 0), new Point(0, -r)));
				Outline = outline;
			}
		}

		/// <summary>Radius of the circle.</summary>
		public double Radius => diameter / 2.0;
	}
}
