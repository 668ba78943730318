using System.Collections.Generic;
using System.Linq;
using PrideZa.BimApi;
using PrideZa.BimImporter;
using PrideZa.Plugin;
using PrideZa.SAF2IOM.BimApi;
using SyneLin.OpenModel;

namespace PrideZa.SAF2IOM
{
	/// <summary>
	/// Builds the open models with the BIM importer, giving the objects the ids the project keeps for
	/// them, so the same host object keeps its id across exports.
	/// </summary>
	public class SAFConverter : ISAFConverter
	{
		private readonly IProject _project;
		private readonly IPluginLogger _logger;

		public SAFConverter(IProject project, IPluginLogger logger = null)
		{
			_project = project;
			_logger = logger;
		}

		public ModelBIM ImportConnections(SAFModel model, CountryCode countryCode)
		{
			var connections = model.Nodes
				.Where(node => model.Members.Count(member => member.Nodes.Contains(node)) > 1)
				.ToList();
			return Importer(model).Import(connections, model.Members, countryCode, RequestedItemsType.ConnectionsInSubstructure);
		}

		public ModelBIM ImportMember(SAFModel model, CountryCode countryCode)
		{
			ModelBIM bim = Importer(model).ImportSubstructure(model.Members, countryCode);
			if (model.Selection != null)
			{
				var selected = new HashSet<int>(model.Members
					.Where(member => model.Selection.Contains(member.SafId))
					.Select(member => _project.GetIomId(member)));
				bim.Items = bim.Items.Where(item => selected.Contains(item.Id)).ToList();
			}

			return bim;
		}

		public IReadOnlyList<ModelBIM> Import(SAFModel model, List<BIMItemsGroup> items, CountryCode countryCode)
		{
			var models = new List<ModelBIM>();
			foreach (BIMItemsGroup group in items)
			{
				var ids = group.Items
					.Select(item => TokenOf(item.Id))
					.Where(token => token != null)
					.Select(token => token.SafId)
					.ToHashSet();
				var members = model.Members.Where(member => ids.Contains(member.SafId)).ToList();
				if (group.Type == RequestedItemsType.ConnectionsInSubstructure)
				{
					var nodes = model.Nodes.Where(node => ids.Contains(node.SafId)).ToList();
					// The members meeting at the requested nodes belong to their connections.
					members = members
						.Union(model.Members.Where(member => member.Nodes.Any(node => ids.Contains(node.SafId))))
						.ToList();
					models.Add(Importer(model).Import(nodes, members, countryCode, group.Type));
				}
				else
				{
					models.Add(Importer(model).Import(Enumerable.Empty<IIdeaNode>(), members, countryCode, group.Type));
				}
			}

			return models;
		}

		/// <summary>The SAF token of an exported item; null when the item has none.</summary>
		private PersistenceToken TokenOf(int iomId)
		{
			try
			{
				return _project.GetPersistenceToken(iomId) as PersistenceToken;
			}
			catch (KeyNotFoundException)
			{
				_logger?.LogDebug($"Item {iomId} has no SAF id; it is left out");
				return null;
			}
		}

		private IBimImporter Importer(SAFModel model) => new BimImporter.BimImporter(new SafModelSource(model), _project, _logger);

		/// <summary>The load cases of the workbook, written into each model whether or not a result names them.</summary>
		private sealed class SafModelSource : IIdeaModel
		{
			private readonly SAFModel _model;

			public SafModelSource(SAFModel model) => _model = model;

			public OriginSettings GetOriginSettings() => new OriginSettings { CountryCode = _model.CountryCode };

			public IEnumerable<IIdeaLoadCase> GetLoadCases() => _model.LoadCases;

			public IEnumerable<IIdeaCombiInput> GetCombinations() => Enumerable.Empty<IIdeaCombiInput>();
		}
	}
}
