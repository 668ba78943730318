using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Plugin;

namespace PrideZa.ZennefenGrpcLink;

internal class Model(IZennefenCache zennefenCache) : IFeaModel
{
	/// <summary>
	/// No combinations are offered; the list is always empty.
	/// </summary>
	public IEnumerable<Identifier<IIdeaCombiInput>> GetAllCombinations() => new List<Identifier<IIdeaCombiInput>>();

	/// <summary>
	/// Members are identified by their number in the Zennefen model, taken from the cache.
	/// </summary>
	public IEnumerable<Identifier<IIdeaMember1D>> GetAllMembers() =>
		zennefenCache.GetMembers().Select(x => new IntIdentifier<IIdeaMember1D>(x.No));

	/// <summary>
	/// The project is named after the model open in the Zennefen application.
	/// </summary>
	public SyneLin.OpenModel.OriginSettings GetOriginSettings() =>
		new() { ProjectName = zennefenCache.ZennefenApp.GetModelMainParameters().ModelName };

	/// <summary>
	/// The current selection is read from the cache, with members and nodes keyed by their numbers.
	/// </summary>
	public FeaUserSelection GetUserSelection() =>
		new()
		{
			Members = zennefenCache.GetSelectedMembers().Select(x => new IntIdentifier<IIdeaMember1D>(x.No)).Cast<Identifier<IIdeaMember1D>>().ToList(),
			Nodes = zennefenCache.GetSelectedNodes().Select(x => new IntIdentifier<IIdeaNode>(x.No)).Cast<Identifier<IIdeaNode>>().ToList(),
		};

	public void SelectUserSelection(IEnumerable<Identifier<IIdeaNode>> nodes, IEnumerable<Identifier<IIdeaMember1D>> members)
	{
	}
}
