using System.Windows.Media;

namespace SyneLin.WsBase.SharedSettings
{
	/// <summary>
	/// The colours of a scene palette. A new instance holds the Simple palette: light backgrounds, grey steel,
	/// concrete and timber in their material shades, supports and loads in signal colours.
	/// </summary>
	public class PaletteSettingData
	{
		public Color Background1 { get; set; } = Color.FromRgb(0xE6, 0xE9, 0xEE);

		public Color Background2 { get; set; } = Colors.White;

		public Color Section { get; set; } = Color.FromRgb(0x5A, 0x5A, 0x5A);

		public Color Bolts { get; set; } = Color.FromRgb(0x80, 0x80, 0x80);

		public Color Concrete { get; set; } = Color.FromRgb(0xC8, 0xC8, 0xC0);

		public Color Wall { get; set; } = Color.FromRgb(0xD8, 0xCF, 0xC0);

		public Color Timber { get; set; } = Color.FromRgb(0xDE, 0xB8, 0x87);

		public Color ConcreteSupport { get; set; } = Color.FromRgb(0x8B, 0x45, 0x13);

		public Color SteelSupport { get; set; } = Color.FromRgb(0x00, 0x66, 0xCC);

		public Color ConcreteLoad { get; set; } = Color.FromRgb(0xCC, 0x66, 0x00);

		public Color SteelLoad { get; set; } = Color.FromRgb(0xCC, 0x00, 0x00);

		public Color ReinforcementBar { get; set; } = Color.FromRgb(0x40, 0x40, 0x40);

		public Color ReinforcementStirrup { get; set; } = Color.FromRgb(0x60, 0x60, 0x60);

		public Color Tendon { get; set; } = Color.FromRgb(0x99, 0x33, 0x99);

		public Color BearingPlate { get; set; } = Color.FromRgb(0xA0, 0xA0, 0xA0);

		public Color Plates { get; set; } = Color.FromRgb(0x9A, 0xA6, 0xB4);

		public Color Members { get; set; } = Color.FromRgb(0xB4, 0xB4, 0xB4);

		public Color Welds { get; set; } = Color.FromRgb(0xE0, 0x80, 0x20);

		/// <summary>The colour of the selected (current) items.</summary>
		public Color Current { get; set; } = Color.FromRgb(0xFF, 0xA5, 0x00);

		public Color LeaderLineText { get; set; } = Colors.Black;

		public Transparency TransparencySetting { get; set; } = Transparency.Opaque;
	}

	/// <summary>Whether the parts of a scene are drawn opaque or see-through.</summary>
	public enum Transparency
	{
		Opaque,
		Semitransparent,
		/// <summary>The selected items stand out; the others are see-through.</summary>
		HighlightSelected,
	}
}
