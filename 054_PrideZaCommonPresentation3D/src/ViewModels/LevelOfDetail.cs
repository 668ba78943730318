namespace PrideZa.Common.Presentation3D.ViewModels
{
	/// <summary>
	/// Declaration order gives values 0, 1 and 2; reordering changes stored numbers.
	/// </summary>
	public enum LevelOfDetail
	{
		Full, Simplified, InDistance
	}
}
