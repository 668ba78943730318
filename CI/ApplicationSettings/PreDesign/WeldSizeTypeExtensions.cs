namespace CI.ApplicationSettings.PreDesign
{
	/// <summary>
	/// Which way a <see cref="WeldSizeType"/> gives the size of a weld.
	/// </summary>
	public static class WeldSizeTypeExtensions
	{
		/// <summary>The size is the throat thickness (a).</summary>
		public static bool IsThroatThickness(this WeldSizeType type) => type == WeldSizeType.ThroatThickness;

		/// <summary>The size is the leg size (z, s).</summary>
		public static bool IsLegSize(this WeldSizeType type) => type == WeldSizeType.LegSize;
	}
}
