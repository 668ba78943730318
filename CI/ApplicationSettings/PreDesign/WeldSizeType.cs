namespace CI.ApplicationSettings.PreDesign
{
	/// <summary>
	/// How the size of a weld is given: as the design code does it by default, by the throat
	/// thickness or by the leg size.
	/// </summary>
	public enum WeldSizeType
	{
		DefaultAccToDesignCode = 0,
		ThroatThickness = 1,
		LegSize = 2,
	}
}
