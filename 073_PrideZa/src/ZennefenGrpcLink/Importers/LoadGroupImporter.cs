/*
 * Builds load groups from a string id. Every group is exclusive and variable. The id "ungrouped"
 * gets named and fixed gamma factors but no psi or dzeta values. Any other id becomes the group
 * name and also gets psi and dzeta values.
 */
namespace PrideZa.ZennefenGrpcLink.Importers;

using SyneLin.OpenModel.Loading;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;

/// <summary>
/// Imports load groups from Zennefen RFEM model.
/// </summary>
internal class LoadGroupImporter : StringIdentifierImporter<IIdeaLoadGroup>
{
	private readonly IIdeaLogger _logger = Logger.Get("importers.loadgroupimporter");

	public override IIdeaLoadGroup Create(string id)
	{
		_logger.LogDebug("Creating load group with id '{loadGroupId}'", id);

		// This exact lowercase id is the only special case, and the ungrouped group's creation is
		// not logged.
		if (id == "ungrouped")
		{
			var ungroupedLoadGroup = new PrideZa.BimApiLink.BimApi.IdeaLoadGroup(id)
			{
				Name = "ungrouped",
				Relation = Relation.Exclusive,
				GroupType = LoadGroupType.Variable,
				GammaQ = 1.5,
				GammaGInf = 1.0,
				GammaGSup = 1.35,
			};

			return ungroupedLoadGroup;
		}
		else
		{
			var loadGroup = new PrideZa.BimApiLink.BimApi.IdeaLoadGroup(id)
			{
				Name = id,
				Relation = Relation.Exclusive,
				GroupType = LoadGroupType.Variable,
				Psi0 = 0.7,
				Psi1 = 0.5,
				Psi2 = 0.3,
				GammaGInf = 1,
				GammaGSup = 1.35,
				GammaQ = 1.5,
				Dzeta = 0.85,
				};

			_logger.LogInformation("Created load group with id '{loadGroupId}'", id);

			return loadGroup;
		}
	}
}
