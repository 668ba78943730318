using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using SyneLin.OpenModel;

namespace PrideZa.BimApiLink.Plugin
{
	/// <summary>The model of an FEA host as its link gives it: members, combinations, selection, origin.</summary>
	public interface IFeaModel
	{
		IEnumerable<Identifier<IIdeaMember1D>> GetAllMembers();

		IEnumerable<Identifier<IIdeaCombiInput>> GetAllCombinations();

		OriginSettings GetOriginSettings();

		/// <summary>What the user has selected in the host now.</summary>
		FeaUserSelection GetUserSelection();

		/// <summary>Selects the given nodes and members in the host.</summary>
		void SelectUserSelection(IEnumerable<Identifier<IIdeaNode>> nodes, IEnumerable<Identifier<IIdeaMember1D>> members);
	}

	/// <summary>An FEA model that also names the load cases it offers.</summary>
	public interface IFeaExtendedModel : IFeaModel
	{
		IEnumerable<Identifier<IIdeaLoadCase>> GetAllLoadCases();
	}

	/// <summary>The members and nodes selected in the host.</summary>
	public class FeaUserSelection
	{
		public IEnumerable<Identifier<IIdeaMember1D>> Members { get; set; } = new List<Identifier<IIdeaMember1D>>();

		public IEnumerable<Identifier<IIdeaNode>> Nodes { get; set; } = new List<Identifier<IIdeaNode>>();
	}

	/// <summary>The source of the data the user adds to the host's objects for the link; a link with none gives none.</summary>
	public interface IBimUserDataSource
	{
	}
}
