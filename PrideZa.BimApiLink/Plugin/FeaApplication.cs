using PrideZa.BimApi;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimImporter;
using PrideZa.BimImporter.Persistence;
using PrideZa.Plugin;
using SyneLin.OpenModel;

namespace PrideZa.BimApiLink.Plugin
{
	/// <summary>
	/// An FEA host served as a BIM link: it imports the user's selection or the whole model, or the items
	/// the main application names by the ids it was given, through the link's importers into the open
	/// model, and keeps those ids in the project. Each call runs on the link's task scheduler between the
	/// scope hook's calls; the plugin hook is told of each import.
	/// </summary>
	public class FeaApplication : ApplicationBIMAsync, IBimIdMapAccess
	{
		private readonly string _applicationName;
		private readonly IPluginLogger _logger;
		private readonly IProject _project;
		private readonly IProjectStorage _projectStorage;
		private readonly IBimImporter _bimImporter;
		private readonly IBimApiImporter _bimApiImporter;
		private readonly IPluginHook _pluginHook;
		private readonly IScopeHook _scopeHook;
		private readonly TaskScheduler _taskScheduler;
		private readonly bool _highlightSelection;

		public FeaApplication(string applicationName, IPluginLogger logger, IProject project, IProjectStorage projectStorage,
			IBimImporter bimImporter, IBimApiImporter bimApiImporter, IPluginHook pluginHook, IScopeHook scopeHook,
			IBimUserDataSource userDataSource, TaskScheduler taskScheduler, bool highlightSelection = true)
		{
			_applicationName = applicationName;
			_logger = logger ?? new NullLogger();
			_project = project;
			_projectStorage = projectStorage;
			_bimImporter = bimImporter;
			_bimApiImporter = bimApiImporter;
			_pluginHook = pluginHook ?? NoHook.Instance;
			_scopeHook = scopeHook ?? NoHook.Instance;
			UserDataSource = userDataSource;
			_taskScheduler = taskScheduler ?? TaskScheduler.Default;
			_highlightSelection = highlightSelection;
		}

		protected override string ApplicationName => _applicationName;

		protected IBimUserDataSource UserDataSource { get; }

		/// <summary>The model the link serves; the link sets it once it has created the application.</summary>
		protected internal IFeaModel FeaModel { get; internal set; }

		public IReadOnlyCollection<(int iomId, string stableToken)> ExportIdMap() =>
			(_project as IBimIdMapAccess)?.ExportIdMap() ?? Array.Empty<(int, string)>();

		public void ImportIdMap(IEnumerable<(int iomId, string stableToken)> entries) =>
			(_project as IBimIdMapAccess)?.ImportIdMap(entries);

		/// <summary>
		/// The whole model's members for <see cref="RequestedItemsType.WholeModel"/>; otherwise the members
		/// and nodes the user selected, a connection point at each of the nodes.
		/// </summary>
		protected virtual ModelBIM ImportSelection(CountryCode countryCode, RequestedItemsType requestedType)
		{
			IFeaModel model = RequireModel();
			if (requestedType == RequestedItemsType.WholeModel)
			{
				return _bimImporter.Import(Enumerable.Empty<IIdeaNode>(), Resolve(model.GetAllMembers()), countryCode, requestedType);
			}

			FeaUserSelection selection = model.GetUserSelection() ?? new FeaUserSelection();
			return _bimImporter.Import(Resolve(selection.Nodes), Resolve(selection.Members), countryCode, requestedType);
		}

		/// <summary>One model per group, of the members and nodes the ids of the group stand for.</summary>
		protected virtual List<ModelBIM> Synchronize(CountryCode countryCode, List<BIMItemsGroup> items)
		{
			var models = new List<ModelBIM>();
			foreach (BIMItemsGroup group in items ?? new List<BIMItemsGroup>())
			{
				var (nodes, members) = IdentifiersOf(group.Items);
				models.Add(_bimImporter.Import(Resolve(nodes), Resolve(members), countryCode, group.Type));
			}

			return models;
		}

		/// <summary>Selects the nodes and members in the host, through the model.</summary>
		protected virtual void Select(IEnumerable<Identifier<IIdeaNode>> nodes, IEnumerable<Identifier<IIdeaMember1D>> members) =>
			RequireModel().SelectUserSelection(nodes, members);

		protected override Task<ModelBIM> ImportActiveAsync(CountryCode countryCode, RequestedItemsType requestedType) =>
			RunImport(() =>
			{
				_pluginHook.EnterImportSelection(requestedType);
				_pluginHook.EnterImport(countryCode);
				ModelBIM model = ImportSelection(countryCode, requestedType);
				_pluginHook.ExitImport(countryCode);
				_pluginHook.ExitImportSelection(requestedType);
				return model;
			});

		protected override Task<List<ModelBIM>> ImportSelectionAsync(CountryCode countryCode, List<BIMItemsGroup> items) =>
			RunImport(() =>
			{
				if (_pluginHook is ISynchronizationRequestHook synchronization)
				{
					var members = (items ?? new List<BIMItemsGroup>()).SelectMany(g => IdentifiersOf(g.Items).Members).Distinct().ToList();
					synchronization.EnterSynchronizationRequest(members, null, null);
				}

				_pluginHook.EnterImport(countryCode);
				List<ModelBIM> models = Synchronize(countryCode, items);
				_pluginHook.ExitImport(countryCode);
				return models;
			});

		/// <summary>Selects the items in the host when the link highlights the selection; otherwise it leaves the host's selection alone.</summary>
		protected override Task ActivateInBIMAsync(List<BIMItemId> items)
		{
			if (!_highlightSelection)
			{
				_logger.LogDebug($"{items?.Count ?? 0} items are not selected in {_applicationName}: the link does not highlight the selection");
				return Task.CompletedTask;
			}

			return RunInScope(() =>
			{
				var (nodes, members) = IdentifiersOf(items);
				Select(nodes, members);
				return true;
			});
		}

		private Task<T> RunImport<T>(Func<T> import) =>
			RunInScope(() =>
			{
				(_bimApiImporter as BimApiImporter)?.Clear();
				T result;
				using (BimLinkObject.Use(_bimApiImporter))
				{
					result = import();
				}

				_projectStorage?.Save();
				return result;
			});

		private Task<T> RunInScope<T>(Func<T> run) =>
			Task.Factory.StartNew(() =>
			{
				_scopeHook.PreScope();
				try
				{
					return run();
				}
				finally
				{
					_scopeHook.PostScope();
				}
			}, CancellationToken.None, TaskCreationOptions.None, _taskScheduler);

		private IFeaModel RequireModel() =>
			FeaModel ?? throw new InvalidOperationException($"The {_applicationName} link serves no model.");

		/// <summary>The identifiers the project keeps for the ids; ids it does not know are logged and left out.</summary>
		private (List<Identifier<IIdeaNode>> Nodes, List<Identifier<IIdeaMember1D>> Members) IdentifiersOf(IEnumerable<BIMItemId> items)
		{
			var nodes = new List<Identifier<IIdeaNode>>();
			var members = new List<Identifier<IIdeaMember1D>>();
			foreach (BIMItemId item in items ?? Enumerable.Empty<BIMItemId>())
			{
				IIdeaPersistenceToken token;
				try
				{
					token = _project.GetPersistenceToken(item.Id);
				}
				catch (KeyNotFoundException)
				{
					_logger.LogWarning($"{item} is not an item the link exported; left out");
					continue;
				}

				switch (token)
				{
					case Identifier<IIdeaMember1D> member:
						members.Add(member);
						break;
					case Identifier<IIdeaNode> node:
						nodes.Add(node);
						break;
					default:
						_logger.LogDebug($"{item} stands for {token}, which is neither a member nor a node; left out");
						break;
				}
			}

			return (nodes, members);
		}

		private List<T> Resolve<T>(IEnumerable<Identifier<T>> identifiers)
			where T : IIdeaObject
			=> (identifiers ?? Enumerable.Empty<Identifier<T>>()).Select(_bimApiImporter.Get).Where(o => o != null).ToList();
	}
}
