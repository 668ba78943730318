using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimApiLink.Results;
using PrideZa.BimImporter;
using PrideZa.Plugin;

namespace PrideZa.BimApiLink
{
	/// <summary>A link that can be run: it hands itself to the main application and returns when that ends.</summary>
	public interface IApplicationBimRunnable : IApplicationBIM
	{
		Task Run();
	}

	/// <summary>
	/// The settings of a BIM link, given one by one (each <c>With</c> returns the link), and the link they
	/// make for a model.
	/// </summary>
	public abstract class BimLink
	{
		protected BimLink(string applicationName, string projectPath)
		{
			ApplicationName = applicationName;
			ProjectPath = projectPath;
		}

		/// <summary>The name the link gives its host application.</summary>
		public string ApplicationName { get; }

		/// <summary>The folder the link keeps its project in.</summary>
		public string ProjectPath { get; }

		protected IBimHostingFactory BimHostingFactory { get; private set; }

		protected IProgressMessaging ProgressMessaging { get; private set; }

		/// <summary>Where the main application the link starts is.</summary>
		protected string MainApplicationLocation { get; private set; }

		protected IPluginLogger Logger { get; private set; } = new NullLogger();

		protected IImporterHook ImporterHook { get; private set; } = NoHook.Instance;

		protected IPluginHook PluginHook { get; private set; } = NoHook.Instance;

		protected IScopeHook ScopeHook { get; private set; } = NoHook.Instance;

		protected bool HighlightSelection { get; private set; } = true;

		protected BimImporterConfiguration BimImporterConfiguration { get; private set; } = new BimImporterConfiguration();

		protected TaskScheduler TaskScheduler { get; private set; } = TaskScheduler.Default;

		internal ImportersConfiguration Importers { get; } = new ImportersConfiguration();

		internal ResultsImportersConfiguration ResultsImporters { get; } = new ResultsImportersConfiguration();

		public BimLink WithBimHostingFactory(IBimHostingFactory bimHostingFactory)
		{
			BimHostingFactory = bimHostingFactory;
			return this;
		}

		public BimLink WithProgressMessaging(IProgressMessaging progressMessaging)
		{
			ProgressMessaging = progressMessaging;
			return this;
		}

		/// <summary>The main application the link starts when it runs.</summary>
		public BimLink WithPrideZa(string mainApplicationLocation)
		{
			MainApplicationLocation = mainApplicationLocation;
			return this;
		}

		public BimLink WithLogger(IPluginLogger logger)
		{
			Logger = logger ?? new NullLogger();
			return this;
		}

		public BimLink WithImporters(Action<IImportersConfiguration> configure)
		{
			configure(Importers);
			return this;
		}

		public BimLink WithResultsImporters(Action<IResultsImportersConfiguration> configure)
		{
			configure(ResultsImporters);
			return this;
		}

		public BimLink WithImporterHook(IImporterHook hook)
		{
			ImporterHook = hook ?? NoHook.Instance;
			return this;
		}

		public BimLink WithPluginHook(IPluginHook hook)
		{
			PluginHook = hook ?? NoHook.Instance;
			return this;
		}

		public BimLink WithScopeHook(IScopeHook hook)
		{
			ScopeHook = hook ?? NoHook.Instance;
			return this;
		}

		/// <summary>Whether the link selects in the host the items the main application activates.</summary>
		public BimLink WithHighlightingSelection(bool highlightSelection)
		{
			HighlightSelection = highlightSelection;
			return this;
		}

		public BimLink WithBimImporterConfiguration(BimImporterConfiguration configuration)
		{
			BimImporterConfiguration = configuration ?? new BimImporterConfiguration();
			return this;
		}

		/// <summary>The scheduler the link's imports run on, for hosts whose API wants one thread.</summary>
		public BimLink WithTaskScheduler(TaskScheduler taskScheduler)
		{
			TaskScheduler = taskScheduler ?? TaskScheduler.Default;
			return this;
		}

		/// <summary>The link of the FEA model.</summary>
		public abstract IApplicationBimRunnable Create(IFeaModel model);
	}
}
