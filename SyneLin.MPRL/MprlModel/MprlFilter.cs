using CI;

namespace SyneLin.MprlModel
{
	/// <summary>
	/// What a library lookup is limited to. An unset criterion (null, <see cref="CountryCode.None"/>,
	/// <see cref="CssType.ALL"/>) does not limit it.
	/// </summary>
	public interface IMprlFilter
	{
		TableContainerType ContainerType { get; }

		MaterialType? MaterialFilter { get; }

		FastenerType? FastenerTypeFilter { get; }

		CssType CrossSectionTypeFilter { get; }

		CountryCode CountryCodeFilter { get; }
	}

	/// <inheritdoc cref="IMprlFilter"/>
	public class MprlFilter : IMprlFilter
	{
		public TableContainerType ContainerType { get; set; }

		public MaterialType? MaterialFilter { get; set; }

		public FastenerType? FastenerTypeFilter { get; set; }

		public CssType CrossSectionTypeFilter { get; set; }

		public CountryCode CountryCodeFilter { get; set; }
	}
}
