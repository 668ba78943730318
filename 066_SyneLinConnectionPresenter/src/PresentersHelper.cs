using System.Windows.Media;
using CI.Geometry3D;

namespace SyneLin.ConnectionPresenter
{
	/// <summary>The label colours and the connection node the presenters share.</summary>
	public static class PresentersHelper
	{
		public static Color LabelColor => Color.FromArgb(255, 0, 0, 0);

		public static Color LabelBackgroundColor => Color.FromArgb(255, 125, 125, 125);

		/// <summary>The node of the connection: the origin of the connection model's coordinates.</summary>
		public static IPoint3D ConnectionNode => new Point3D(0, 0, 0);
	}
}
