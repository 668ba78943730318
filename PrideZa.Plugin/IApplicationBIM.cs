using System.Collections.Generic;
using System.Threading.Tasks;
using SyneLin.OpenModel;

namespace PrideZa.Plugin
{
	/// <summary>
	/// A host application as a BIM link serves it: the model of its active selection or of given
	/// items as open model XML, its name, and its selection.
	/// </summary>
	public interface IApplicationBIM
	{
		/// <summary>The open model XML of what the user has selected or shows, as <paramref name="requestedType"/> asks.</summary>
		Task<string> GetActiveSelectionModelXMLAsync(CountryCode countryCode, RequestedItemsType requestedType);

		/// <summary>The open model XML of the given groups of items.</summary>
		Task<string> GetModelForSelectionXMLAsync(CountryCode countryCode, List<BIMItemsGroup> items);

		/// <summary>The name the link gives its host application.</summary>
		string GetApplicationName();

		/// <summary>The items selected in the host application now; null when it cannot tell.</summary>
		List<BIMItemId> GetActiveSelection();

		/// <summary>Selects the given items in the host application.</summary>
		Task SelectAsync(List<BIMItemId> items);
	}
}
