using System.Drawing;

namespace PrideZa.SteelCommon.Renderer3D.Renderers
{
	/// <summary>Font and colours of the component labels.</summary>
	public static class SteelComponentLabelStyle
	{
		public const string LabelFontFamily = "Tahoma";

		/// <summary>Component name label.</summary>
		public const double NameLabelFontSize = 10d;

		/// <summary>Plate label.</summary>
		public const double PlateLabelFontSize = 8.25;

		/// <summary>
		/// Alpha 100 of 255 makes this mid-grey background partly transparent.
		/// </summary>
		public static readonly Color PlateLabelBackground = Color.FromArgb(100, 125, 125, 125);
	}
}
