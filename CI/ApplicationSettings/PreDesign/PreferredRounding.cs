namespace CI.ApplicationSettings.PreDesign
{
	/// <summary>
	/// The step library defaults of dimensions are rounded to: not at all, or to whole millimetres, or to
	/// multiples of 5 mm or 10 mm.
	/// </summary>
	public enum PreferredRounding
	{
		None = 0,
		Millimetre = 1,
		FiveMillimetres = 2,
		TenMillimetres = 3,
	}
}
