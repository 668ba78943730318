/*
 * Builds the runnable link of an FEA model from the settings gathered on BimLink. Create wires one
 * JSON persistence, the project storage, the object importer, the results importers and the BIM
 * importer into a single application. It then wraps that application in a BimLinkRunnable. The
 * runnable forwards every call from the main application to that application, setting a progress
 * stage before each of the two model requests. Run needs a hosting factory and completes only when
 * the hosting's run does.
 */
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimImporter;
using PrideZa.BimImporter.Persistence;
using PrideZa.Plugin;
using SyneLin.OpenModel;

namespace PrideZa.BimApiLink
{
	/// <summary>
	/// The link of an FEA host: its application imports the model through the importers the link was
	/// given, keeping the ids of the exported objects in the project folder.
	/// </summary>
	public class FeaBimLink : BimLink
	{
		public FeaBimLink(string applicationName, string projectPath)
			: base(applicationName, projectPath)
		{
		}

		/// <summary>
		/// Gives a starting point for chained configuration, for example FeaBimLink.Create(name,
		/// path).WithLogger(logger).
		/// </summary>
		public static FeaBimLink Create(string applicationName, string projectPath) => new FeaBimLink(applicationName, projectPath);

		public override IApplicationBimRunnable Create(IFeaModel model)
		{
			// The one persistence instance backs both the project and its storage.
			var persistence = new JsonPersistence();
			var project = new Project(persistence);
			IProjectStorage projectStorage = new ProjectStorageFactory().CreateStorage(persistence, ProjectPath);
			// Storage is loaded here, when the link is created, before any importer exists or any
			// import runs.
			projectStorage.Load();

			var bimApiImporter = new BimApiImporter(Importers, ImporterHook, Logger);
			// The results importers are bound to this object importer before the BIM importer
			// receives them.
			ResultsImporters.Use(bimApiImporter);
			// When no results importer was registered, null is passed instead of the empty
			// configuration.
			var bimImporter = new PrideZa.BimImporter.BimImporter(
				new FeaModelAdapter(model, bimApiImporter), project, Logger,
				ResultsImporters.IsEmpty ? null : ResultsImporters, BimImporterConfiguration);

			// No user data source is passed; a subclass that needs one, or another application
			// type, overrides CreateAppBim.
			IApplicationBIM application = CreateAppBim(Logger, bimApiImporter, PluginHook, ScopeHook, null, TaskScheduler,
				projectStorage, project, bimImporter, model, HighlightSelection);
			// Only a FeaApplication receives the model here; an application of another type gets
			// it only through CreateAppBim's parameter.
			if (application is FeaApplication fea)
			{
				fea.FeaModel = model;
			}

			Logger.LogInformation($"{ApplicationName} link created, project '{ProjectPath}'");
			// The runnable captures the settings as they stand now. Later With calls on this link
			// do not reach a runnable already created.
			return new BimLinkRunnable(application, ApplicationName, ProjectPath, MainApplicationLocation, BimHostingFactory, ProgressMessaging, Logger);
		}

		/// <summary>The application of the link; a link of a particular host gives its own.</summary>
		protected virtual IApplicationBIM CreateAppBim(IPluginLogger logger, IBimApiImporter bimApiImporter,
			IPluginHook pluginHook, IScopeHook scopeHook, IBimUserDataSource userDataSource,
			TaskScheduler taskScheduler, IProjectStorage projectStorage, IProject projectAdapter,
			IBimImporter bimImporter, IFeaModel model, bool highlightSelection = true) =>
			new FeaApplication(ApplicationName, logger, projectAdapter, projectStorage, bimImporter, bimApiImporter,
				pluginHook, scopeHook, userDataSource, taskScheduler, highlightSelection);
	}

	/// <summary>
	/// A link ready to run: it answers as its application does, telling the main application what it
	/// does, and its run hands it to the main application through the hosting.
	/// </summary>
	internal sealed class BimLinkRunnable : IApplicationBimRunnable, IBimIdMapAccess
	{
		private readonly IApplicationBIM _application;
		private readonly string _applicationName;
		private readonly string _projectPath;
		private readonly string _mainApplicationLocation;
		private readonly IBimHostingFactory _hostingFactory;
		private readonly IProgressMessaging _progress;
		private readonly IPluginLogger _logger;

		public BimLinkRunnable(IApplicationBIM application, string applicationName, string projectPath, string mainApplicationLocation,
			IBimHostingFactory hostingFactory, IProgressMessaging progress, IPluginLogger logger)
		{
			_application = application;
			_applicationName = applicationName;
			_projectPath = projectPath;
			_mainApplicationLocation = mainApplicationLocation;
			_hostingFactory = hostingFactory;
			_progress = progress;
			_logger = logger;
		}

		/// <summary>
		/// Throws before touching the disk when no hosting factory was given.
		/// </summary>
		public async Task Run()
		{
			if (_hostingFactory == null)
			{
				throw new InvalidOperationException($"The {_applicationName} link has no hosting to run in.");
			}

			// Creates the project folder before the main application is started on it; if the
			// folder already exists, this does nothing.
			Directory.CreateDirectory(_projectPath);
			// The hosting is given this wrapper rather than the bare application, so its requests
			// pass through the progress stages below.
			IBimHosting hosting = _hostingFactory.Create(this, _logger);
			_logger.LogInformation($"{_applicationName} link runs with '{_mainApplicationLocation}' on project '{_projectPath}'");
			await hosting.RunAsync(_mainApplicationLocation, _projectPath);
			_logger.LogInformation($"{_applicationName} link ended");
		}

		public Task<string> GetActiveSelectionModelXMLAsync(CountryCode countryCode, RequestedItemsType requestedType)
		{
			// Sets a progress stage and then delegates; the stage is skipped when the link was
			// given no progress messaging.
			_progress?.SetStageLocalised(1, 0, LocalisedMessage.OnBimOperations, _applicationName);
			return _application.GetActiveSelectionModelXMLAsync(countryCode, requestedType);
		}

		public Task<string> GetModelForSelectionXMLAsync(CountryCode countryCode, List<BIMItemsGroup> items)
		{
			_progress?.SetStageLocalised(1, 0, LocalisedMessage.SynchronizeItems);
			return _application.GetModelForSelectionXMLAsync(countryCode, items);
		}

		public string GetApplicationName() => _application.GetApplicationName();

		public List<BIMItemId> GetActiveSelection() => _application.GetActiveSelection();

		public Task SelectAsync(List<BIMItemId> items) => _application.SelectAsync(items);

		/// <summary>
		/// The id map is passed through only when the application implements IBimIdMapAccess.
		/// Otherwise an export yields an empty array and an import does nothing.
		/// </summary>
		public IReadOnlyCollection<(int iomId, string stableToken)> ExportIdMap() =>
			(_application as IBimIdMapAccess)?.ExportIdMap() ?? Array.Empty<(int, string)>();

		public void ImportIdMap(IEnumerable<(int iomId, string stableToken)> entries) =>
			(_application as IBimIdMapAccess)?.ImportIdMap(entries);
	}
}
