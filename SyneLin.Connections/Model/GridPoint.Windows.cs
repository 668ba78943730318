/*
 * Implicit conversions between grid points and WPF points, copying X and Y unchanged.
 */
namespace SyneLin.Connections.Model
{
	public readonly partial struct GridPoint
	{
		public static implicit operator System.Windows.Point(GridPoint point) => new System.Windows.Point(point.X, point.Y);

		/// <summary>
		/// Both directions are implicit, so no cast is needed either way.
		/// </summary>
		public static implicit operator GridPoint(System.Windows.Point point) => new GridPoint(point.X, point.Y);
	}
}
