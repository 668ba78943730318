using System.Collections.Generic;
using System.Windows;

namespace CI.Geometry2D
{
	/// <summary>
	/// The vertices of a 2D polygon in order.
	/// </summary>
	public class Polygon2D : List<Point>
	{
	}
}
