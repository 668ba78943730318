namespace PrideZa.Common.Presentation3D.ViewModels
{
	/// <summary>
	/// Declaration order gives values 0, 1 and 2; reordering changes stored numbers.
	/// </summary>
	public enum LevelOfDetail
	{
		Full, Simplified, InDistance,

		// The same levels under the names the Eyeshot renderer core (084) and the Checkbot renderers (001) use.
		High = Full, Medium = Simplified, Low = InDistance,
		HighDetail = Full, MediumDetail = Simplified, LowDetail = InDistance
	}
}
