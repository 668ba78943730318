namespace SyneLin.MprlModel.CrossSections
{
	/// <summary>
	/// A library cross-section: its type and its catalogue dimensions, an ICssDimension* of that type.
	/// </summary>
	public interface IMprlCrossSection : IMprlElement
	{
		CssType CrossSectionType { get; }

		object Dimension { get; }
	}
}
