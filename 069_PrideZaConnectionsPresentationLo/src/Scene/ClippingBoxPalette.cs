namespace PrideZa.Connections.PresentationLogic.Scene
{
	using System.Windows.Media;

	using SyneLin.WsBase.SharedSettings;

	using PrideZa.SharedSettings.Models;

	using Colors = PrideZa.SharedSettings.Models.Colors;

	/// <summary>
	/// Colors the clipping box in the Simple palette, with the members, plates and selection in white and the welds in light gray.
	/// </summary>
	public static class ClippingBoxPalette
	{
		/// <summary>The color the caps of the clipping box are drawn in, the Simple palette's section color.</summary>
		public static System.Drawing.Color Cap => ToDrawing(new PaletteSettingData().Section);

		/// <summary>
		/// Takes the colors of the Simple palette, with white members, plates and selection, light gray welds and the leader line of <paramref name="user"/>.
		/// </summary>
		public static Colors From(Colors user)
		{
			// A new PaletteSettingData is taken as the Simple palette's colours. Of the user's
			// colours only the leader line is kept. Background2 feeds the top and Background1 the
			// bottom.
			PaletteSettingData simple = new PaletteSettingData();
			return new Colors
			{
				BackgroundTop = ToDrawing(simple.Background2),
				BackgroundBottom = ToDrawing(simple.Background1),
				Members = System.Drawing.Color.White,
				Plates = System.Drawing.Color.White,
				Bolts = ToDrawing(simple.Bolts),
				Welds = System.Drawing.Color.LightGray,
				Concrete = ToDrawing(simple.Concrete),
				Wall = ToDrawing(simple.Wall),
				Timber = ToDrawing(simple.Timber),
				CurrentSelection = System.Drawing.Color.White,
				ConcreteSupports = ToDrawing(simple.ConcreteSupport),
				SteelSupports = ToDrawing(simple.SteelSupport),
				ConcreteLoad = ToDrawing(simple.ConcreteLoad),
				SteelLoad = ToDrawing(simple.SteelLoad),
				LeaderLine = user.LeaderLine,
				ReinforcementBars = ToDrawing(simple.ReinforcementBar),
				ReinforcementStirrups = ToDrawing(simple.ReinforcementStirrup),
				Tendon = ToDrawing(simple.Tendon),
				BearingPlates = ToDrawing(simple.BearingPlate),
			};
		}

		/// <summary>The same color in the drawing color type.</summary>
		private static System.Drawing.Color ToDrawing(Color color) => System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
	}
}
