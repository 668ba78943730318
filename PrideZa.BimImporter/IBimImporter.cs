using System.Collections.Generic;
using PrideZa.BimApi;
using PrideZa.BimApi.Results;
using PrideZa.Plugin;
using SyneLin.OpenModel;

namespace PrideZa.BimImporter
{
	/// <summary>The model of the host as the importer reads it besides the members and nodes it is given.</summary>
	public interface IIdeaModel
	{
		/// <summary>The project the model comes from; the importer sets its design code.</summary>
		OriginSettings GetOriginSettings();

		/// <summary>The load cases the model offers whether or not a result names them.</summary>
		IEnumerable<IIdeaLoadCase> GetLoadCases();

		IEnumerable<IIdeaCombiInput> GetCombinations();
	}

	/// <summary>The results of members and of their elements.</summary>
	public interface IBimResultsProvider
	{
		/// <summary>The results of the given members, each for one member or one of its elements.</summary>
		IEnumerable<KeyValuePair<IIdeaObject, IIdeaResult>> GetResults(IReadOnlyList<IIdeaMember1D> members);
	}

	/// <summary>Turns the objects of the BIM API into the open model a link hands over.</summary>
	public interface IBimImporter
	{
		/// <summary>The members with everything they reach: elements, nodes, sections, materials, loads and results.</summary>
		ModelBIM ImportSubstructure(IEnumerable<IIdeaMember1D> members, CountryCode countryCode);

		/// <summary>The members with what they reach, and a connection point at each node with the members that meet in it.</summary>
		ModelBIM Import(IEnumerable<IIdeaNode> nodes, IEnumerable<IIdeaMember1D> members, CountryCode countryCode, RequestedItemsType requestedType);
	}
}
