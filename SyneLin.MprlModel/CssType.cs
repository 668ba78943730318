namespace SyneLin.MprlModel
{
	/// <summary>
	/// The type of a library cross-section; <see cref="ALL"/> in a filter means any type.
	/// </summary>
	public enum CssType
	{
		ALL,
		Angle,
		Channel,
		CircularHollow,
		ISection,
		RectangularHollow,
		Rod,
		SquareHollow,
		TSection,
		WideFlatPlate,
	}
}
