using System.Collections.Generic;
using PrideZa.Plugin;
using PrideZa.SAF2IOM.BimApi;
using SyneLin.OpenModel;

namespace PrideZa.SAF2IOM
{
	/// <summary>Turns the objects read from a SAF workbook into the open models a link hands over.</summary>
	public interface ISAFConverter
	{
		/// <summary>A connection point at each node where two or more members of the workbook meet, with those members.</summary>
		ModelBIM ImportConnections(SAFModel model, CountryCode countryCode);

		/// <summary>
		/// The members of the workbook; the selected ones (<see cref="SAFModel.Selection"/>) are the
		/// model's items, the others the surroundings it shows them in.
		/// </summary>
		ModelBIM ImportMember(SAFModel model, CountryCode countryCode);

		/// <summary>One model per group, of the group's items found in the workbook by their tokens.</summary>
		IReadOnlyList<ModelBIM> Import(SAFModel model, List<BIMItemsGroup> items, CountryCode countryCode);
	}
}
