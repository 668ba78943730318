/*
 * Reads Tekla parts into one-dimensional members, passes them to the BIM importer, and saves the
 * project storage after each import. The parts come from the objects the user picks or has
 * selected, or from ids this instance exported earlier. Each import records the Tekla GUID of
 * every exported member under the member's iom id in a shared concurrent map. Re-importing or
 * selecting by id only works after an earlier import on this instance has recorded that id; other
 * ids are logged and skipped.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimImporter;
using PrideZa.Plugin;
using PrideZa.TeklaStructures.PhysicalReader;
using PrideZa.TeklaStructures.PhysicalStream;
using SyneLin.OpenModel;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

namespace PrideZa.TeklaStructuresPlugin
{
	/// <summary>
	/// Tekla served as a BIM link: the members of the objects the user picks (or has selected), with
	/// everything they reach, as the open model; the plates, welds, bolts and cuts around them are read
	/// by the physical stream. The ids the exported members get are kept, so the main application can
	/// ask for them again and select them in Tekla.
	/// </summary>
	internal sealed class TeklaApplication : ApplicationBIMAsync, IBimIdMapAccess
	{
		private readonly string _applicationName;
		private readonly IPluginLogger _logger;
		private readonly PickerPrompts _prompts;
		private readonly BulkSelectionSource _source;
		private readonly IProgressMessaging _progress;
		private readonly IProjectStorage _storage;
		private readonly Project _project;
		private readonly IBimImporter _importer;
		/// <summary>
		/// Written by Import after each importer run and read by Objects; a later import of the
		/// same iom id replaces its GUID.
		/// </summary>
		private readonly ConcurrentDictionary<int, Guid> _guidByIomId = new ConcurrentDictionary<int, Guid>();

		public TeklaApplication(string applicationName, IPluginLogger logger, PickerPrompts prompts, BulkSelectionSource source,
			IProgressMessaging progress, IProjectStorage storage, Project project, BimImporterConfiguration configuration)
		{
			_applicationName = applicationName;
			// A null logger becomes a NullLogger, so the rest of the class logs without null
			// checks.
			_logger = logger ?? new NullLogger();
			_prompts = prompts;
			_source = source;
			_progress = progress;
			_storage = storage;
			_project = project;
			_importer = new PrideZa.BimImporter.BimImporter(null, project, _logger, null, configuration);
		}

		protected override string ApplicationName => _applicationName;

		public IReadOnlyCollection<(int iomId, string stableToken)> ExportIdMap() => _project.ExportIdMap();

		public void ImportIdMap(IEnumerable<(int iomId, string stableToken)> entries) => _project.ImportIdMap(entries);

		protected override Task<ModelBIM> ImportActiveAsync(CountryCode countryCode, RequestedItemsType requestedType) =>
			Task.Run(() =>
			{
				// Roots() is called inside the task, so picking or reading the selection also runs
				// there.
				_progress?.SetStageLocalised(1, 2, LocalisedMessage.ProcessObjects);
				ModelBIM model = Import(Roots(), countryCode, requestedType);
				_storage.Save();
				return model;
			});

		protected override Task<List<ModelBIM>> ImportSelectionAsync(CountryCode countryCode, List<BIMItemsGroup> items) =>
			Task.Run(() =>
			{
				_progress?.SetStageLocalised(1, 2, LocalisedMessage.SynchronizeItems);
				// One Tekla model handle is shared by every group's id lookup.
				var model = new Model();
				// A null list gives an empty result; each group becomes its own ModelBIM, in the
				// order given.
				var models = (items ?? new List<BIMItemsGroup>())
					.Select(group => Import(Objects(model, group.Items), countryCode, group.Type))
					.ToList();
				// Saved once, after all groups are imported.
				_storage.Save();
				return models;
			});

		protected override Task ActivateInBIMAsync(List<BIMItemId> items)
		{
			// Ids with no recorded GUID are logged by Objects and left out of the selection; the
			// work is synchronous and the returned task is already complete.
			new ModelObjectSelector().Select(new ArrayList(Objects(new Model(), items).ToList()));
			return Task.CompletedTask;
		}

		/// <summary>What the user picks, or what is selected.</summary>
		private IEnumerable<ModelObject> Roots()
		{
			// Any source other than Picker uses the objects already selected in Tekla.
			ModelObjectEnumerator objects = _source == BulkSelectionSource.Picker
				? new Picker().PickObjects(Picker.PickObjectsEnum.PICK_N_OBJECTS, _prompts.BulkSelection)
				: new ModelObjectSelector().GetSelectedObjects();
			var roots = new List<ModelObject>();
			while (objects.MoveNext())
			{
				// Null entries from the enumerator are skipped.
				if (objects.Current != null)
				{
					roots.Add(objects.Current);
				}
			}

			return roots;
		}

		/// <summary>The Tekla objects of the members exported with these ids; ids of no exported member are logged and left out.</summary>
		private IEnumerable<ModelObject> Objects(Model model, IEnumerable<BIMItemId> items)
		{
			// Lazy: the lookups and warnings happen only as the caller enumerates, here while
			// Import walks the roots.
			foreach (BIMItemId item in items ?? Enumerable.Empty<BIMItemId>())
			{
				ModelObject found = _guidByIomId.TryGetValue(item.Id, out Guid guid)
					? model.SelectModelObject(new Tekla.Structures.Identifier(guid))
					: null;
				if (found == null)
				{
					_logger.LogWarning($"{item} is not a member the link exported from this Tekla model; left out");
					continue;
				}

				yield return found;
			}
		}

		private ModelBIM Import(IEnumerable<ModelObject> roots, CountryCode countryCode, RequestedItemsType requestedType)
		{
			var members = new List<IIdeaMember1D>();
			foreach (Part part in TeklaSelectionWalk.Walk(roots).OfType<Part>())
			{
				// A part that throws while being read is logged and skipped, so one bad part does
				// not stop the rest.
				try
				{
					members.AddRange(TeklaBimApi.From(part, message => _logger.LogDebug(message)).OfType<IIdeaMember1D>());
				}
				catch (Exception ex)
				{
					_logger.LogWarning($"{part.GetType().Name} '{part.Identifier.GUID}' could not be read; left out", ex);
				}
			}

			// No nodes are passed; only the members go to the importer.
			ModelBIM model = _importer.Import(Enumerable.Empty<IIdeaNode>(), members, countryCode, requestedType);
			foreach (IIdeaMember1D member in members)
			{
				// The GUID is recorded only after the importer has run, and only for members whose
				// id yields a GUID; the others cannot be found again by id.
				if (TeklaIds.TryGuidOf(member.Id, out Guid guid))
				{
					_guidByIomId[_project.GetIomId(member)] = guid;
				}
			}

			_logger.LogInformation($"{members.Count} members of {_applicationName} exported");
			return model;
		}
	}
}
