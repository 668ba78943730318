namespace CI.UI.Common
{
	/// <summary>
	/// A point in a plane as a class (so that a parameter can hold it by reference and store it): the
	/// position of a shear lug in a base plate, a point a grid row shows.
	/// </summary>
	public class PointClass
	{
		public PointClass()
		{
		}

		public PointClass(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; set; }

		public double Y { get; set; }
	}
}
