using System;
using PrideZa.TellaVex;
using PrideZa.ZennefenGrpcLink.Importers;
using PrideZa.ZennefenGrpcLink.ModelCoordinator;
using PrideZa.ZennefenGrpcLink.Utils;
using Autofac;
using Autofac.Extensions.DependencyInjection;
using Zennefen.Api.Rfem;
using SyneLin.OpenModel;
using System.Reflection;
using PrideZa.BimApiLink;
using PrideZa.BimApi;
using PrideZa.BimImporter;
using PrideZa.BimLinkHub;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.BimLinkHub.LinkClient;
using PrideZa.BimLinkHub.FeaLinkSupport;
using FeaLinkSupport = PrideZa.BimLinkHub.FeaLinkSupport;
using PrideZa.BimApiLink.Plugin;
using PrideZa.ZennefenLinkContracts;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.Plugin;
using PrideZa.Public;
using System.IO;

namespace PrideZa.ZennefenGrpcLink
{
    /// <summary>
    /// Client which connects the RFEM model and the PrideZa API.
    /// </summary>
    public class PrideZaClient
    {
        // The Zennefen application being bridged, RSTAB for an RSTAB attach.
        private readonly ZennefenProduct _zennefenProduct;

        // The already-validated RFEM application.
        private readonly RfemApplication _existingApp;

        /// <summary>
        /// One logger for the class, shared by the static helpers below that log the project path,
        /// the Checkbot path and model name failures.
        /// </summary>
        private static readonly IIdeaLogger _logger = Logger.Get("pridezaclient");

        /// <summary>
        /// Initializes the client over a provided RFEM instance.
        /// </summary>
        /// <param name="zennefenProduct">The Zennefen application to bridge model data from, RFEM or RSTAB.</param>
        /// <param name="validatedApp">The validated RFEM application, reused rather than querying RFEM again.</param>
        public PrideZaClient(ZennefenProduct zennefenProduct, RfemApplication validatedApp)
        {
            _logger.LogInformation("Initialization of {ClientName}", nameof(PrideZaClient));

            this._zennefenProduct = zennefenProduct;
            _existingApp = validatedApp;
        }

        /// <summary>
        /// Creates the BIM instance which is responsible for the data transfer between RFEM and PrideZa.
        /// </summary>
        public IApplicationBimRunnable CreateBimLink()
        {
            // The factory opens the gRPC client here. The same factory instance is handed to the
            // link and registered in the container, so both go through that client.
            var plFactory = new GrpcBimHostingFactory();
            var pl = new PluginLogger(_logger);

            var communicationService = plFactory.InitGrpcClient(pl);
            // The container and the link get this same progress instance.
            var progressMessaging = new CoalescedProgressMessaging(communicationService);

            var containerBuilder = new ContainerBuilder();
            // Registrations shared with the Model Coordinator mode come first. The ones below
            // differ between the two modes.
            ConfigureServices(containerBuilder, progressMessaging);
            containerBuilder.RegisterType<ResultsImporter>().SingleInstance();
            containerBuilder.RegisterType<Model>();
            // Single instance, so the one resolved below is the same object as both the importer
            // hook and the plugin hook.
            containerBuilder.RegisterType<CacheHook>().SingleInstance();
            // Services resolved from the container log nowhere. Only the link itself logs, through
            // the plugin logger given to WithLogger.
            containerBuilder.RegisterType<PrideZa.Plugin.NullLogger>().As<IPluginLogger>().SingleInstance();
            containerBuilder.RegisterInstance(plFactory);

            IContainer container = containerBuilder.Build();
            _logger.LogInformation("Services configured");

            ApiConnector apiConnector = container.Resolve<ApiConnector>();
            // Connected before the hooks are resolved and before the model parameters are read
            // from its application.
            apiConnector.Connect();

            CacheHook cacheHook = container.Resolve<CacheHook>();
            ApiConnectorHook apiConnectorHook = container.Resolve<ApiConnectorHook>();

            // Throws when the model has no name, so no link is created for an unnamed model.
            string projectPath = GetProjectPath(apiConnector.ZennefenApp);
            string checkbotLocation = GetCheckbotLocation();

            string linkName = GetLinkName();
            _logger.LogInformation("Session ready, product={Product} project={ProjectPath}", linkName, projectPath);

            // The link resolves its importers from this same container, so they share the
            // singletons above, including the cache and the connector.
            return FeaBimLink.Create(linkName, projectPath)
                .WithBimHostingFactory(plFactory)
                .WithProgressMessaging(progressMessaging)
                .WithPrideZa(checkbotLocation)
                .WithLogger(pl)
                .WithImporters(x => x.RegisterContainer(new AutofacServiceProvider(container)))
                .WithResultsImporters(x => x
                    .RegisterImporter<IIdeaMember1D>(container.Resolve<ResultsImporter>()))
                .WithImporterHook(cacheHook)
                .WithPluginHook(cacheHook)
                .WithScopeHook(apiConnectorHook)
                .WithHighlightingSelection(false)
                .WithBimImporterConfiguration(new BimImporterConfiguration { ResultSectionPositionPrecision = 1e-7 })
                .Create(container.Resolve<Model>());
        }

        /// <summary>
        /// Runs the Model Coordinator session over the host's RFEM instance.
        /// </summary>
        /// <param name="hostPid">The process id of the coordinator's host.</param>
        /// <param name="mcId">The id of the model being served.</param>
        public void RunModelCoordinator(int hostPid, string mcId)
        {
            var pluginLog = new PluginLogger(_logger);
            string appName = ModelCoordinatorAppName(_zennefenProduct);
            // The working folder depends on the application name and the host process id. The
            // persisted id map below is kept in it.
            string folder = FeaLinkSupport.McLinkWorkingFolder.Create(appName, hostPid, pluginLog);
            // Progress goes to the hub relay rather than to a gRPC client. The same relay goes to
            // the container, the link and the data service.
            var relay = new HubProgressRelay();

            var builder = new ContainerBuilder();
            ConfigureServices(builder, relay);
            builder.RegisterType<ModelCoordinatorModel>();
            // Registered with keepsInternalForces: true, unlike the type registration in CreateBimLink.
            // It is a single instance, so the importer hook and the plugin hook are one object.
            builder.Register(c => new CacheHook(c.Resolve<IZennefenCache>(), keepsInternalForces: true)).SingleInstance();
            // Here the container's services log through the session's plugin logger, whereas
            // CreateBimLink gives them a null logger.
            builder.RegisterInstance<IPluginLogger>(pluginLog).As<IPluginLogger>();
            FeaLinkSupport.PersistedIdMap.Register(builder, folder);
            // Results reach the hub through this provider, and the link's results importers are
            // left empty.
            builder.RegisterType<Member1DResultsProvider>().SingleInstance();

            IContainer container = builder.Build();
            CacheHook cacheHook = container.Resolve<CacheHook>();

            // The same configuration object goes to the link and to the data service.
            var config = new BimImporterConfiguration();
            IApplicationBIM link = FeaLinkSupport.McModeBimLink
                .Configure(new FeaLinkSupport.McModeFeaBimLink(GetLinkName(), folder), container, relay, pluginLog, config)
                .WithResultsImporters(x => { })
                .WithImporterHook(cacheHook)
                .WithPluginHook(cacheHook)
                .WithScopeHook(container.Resolve<ApiConnectorHook>())
                .WithHighlightingSelection(false)
                .Create(container.Resolve<ModelCoordinatorModel>());

            // Read after the container is built. A failed read gives an empty name, and the
            // session still runs.
            string modelName = GetModelName(container.Resolve<ApiConnector>().ZennefenApp);
            _logger.LogInformation("Serving Model Coordinator {McId}, product={Product} pid={Pid} model={Model}", mcId, appName, hostPid, modelName);
            HubLinkSession.Run(
                new HubLinkDataService(
                    link,
                    SourceRole.Fea,
                    relay,
                    HubLog.To(pluginLog),
                    container.Resolve<Member1DResultsProvider>(),
                    config),
                ZennefenHubLink.BuildOptions(appName, modelName, hostPid, mcId),
                pluginLog);
        }

        /// <summary>
        /// Each call builds a new ApiConnector over the already validated application, so each
        /// container owns its own connector and cache. The load case, load combination and result
        /// combination importers are registered only as their own types.
        /// </summary>
        private void ConfigureServices(ContainerBuilder builder, IProgressMessaging progressMessaging)
        {
            builder.RegisterInstance(new ApiConnector(_existingApp)).SingleInstance();
            builder.RegisterType<ZennefenCache>().SingleInstance().AsImplementedInterfaces();
            builder.RegisterType<EccentricityHelper>().SingleInstance().AsImplementedInterfaces();
            builder.RegisterType<CrossSectionImporter>().SingleInstance().AsImplementedInterfaces();
            builder.RegisterType<MaterialImporter>().SingleInstance().AsImplementedInterfaces();
            builder.RegisterType<NodeImporter>().SingleInstance().AsImplementedInterfaces();
            builder.RegisterType<MemberImporter>().SingleInstance().AsImplementedInterfaces();
            builder.RegisterType<LoadImporter>().SingleInstance().AsImplementedInterfaces();
            builder.RegisterType<LoadGroupImporter>().SingleInstance().AsImplementedInterfaces();
            builder.RegisterType<LoadCombinationImporter>().SingleInstance();
            builder.RegisterType<LoadCaseImporter>().SingleInstance();
            builder.RegisterType<ResultCombinationImporter>().SingleInstance();
            builder.RegisterType<ApiConnectorHook>().SingleInstance();
            builder.RegisterInstance(progressMessaging);
        }

        /// <summary>
        /// Gets the link name shown for this connection, by the Zennefen application being bridged.
        /// </summary>
        private string GetLinkName()
            => _zennefenProduct == ZennefenProduct.Rfem ? "Zennefen RFEM 6 (gRPC)" : "Zennefen RSTAB 9 (gRPC)";

        /// <summary>
        /// Gets the application name the Model Coordinator session serves, by the Zennefen application being bridged.
        /// </summary>
        internal static string ModelCoordinatorAppName(ZennefenProduct product)
            => product == ZennefenProduct.Rfem ? "RFEM 6" : "RSTAB 9";

        /// <summary>
        /// Any failure to read the name is logged and turned into an empty name, so the caller
        /// never sees the exception.
        /// </summary>
        private static string GetModelName(RfemApplication app)
        {
            try
            {
                return app.GetModelMainParameters().ModelName;
            }
            catch (Exception ex)
            {
                _logger.LogWarning("The name of the model could not be read", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the path to the project, which will be loaded by PrideZa.
        /// </summary>
        /// <param name="app">Instance of the application.</param>
        /// <returns>The project path.</returns>
        private static string GetProjectPath(RfemApplication app)
        {
            var ModelMainParameters = app.GetModelMainParameters();
            var modelName = ModelMainParameters.ModelName;
            var modelPath = ModelMainParameters.ModelPath;

            if (string.IsNullOrEmpty(modelName))
            {
                throw new Exception("Unable to get name of the model.");
            }

            // GetDirectoryName returns null for a root path, and that case is turned into an
            // exception here.
            var modelFolder = Path.GetDirectoryName(Path.GetFullPath(modelPath)) ?? throw new Exception("Unable to get folder of the file.");
            // The project folder sits next to the model file. A model named Frame in C:\Models
            // gives C:\Models\PrideZa-Frame.
            var projectPath = Path.Combine(modelFolder, $"PrideZa-{modelName}");
            _logger.LogInformation("Path to Checkbot project set to: {ProjectPath}", projectPath);
            return projectPath;
        }

        private static string GetCheckbotLocation()
        {
            // The Checkbot search starts from the folder of this assembly, not from the working
            // directory.
            string requestPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? throw new InvalidOperationException("Unable to get path to Checkbot.");
            var checkbotFilepath = PrideZa.NetSetupHelper.Tools.NetFolderHelper.FindNetFolder(requestPath, "IdeaCheckbot.exe", _logger);
            _logger.LogInformation("Path to Checkbot set to: {CheckbotPath}", checkbotFilepath);

            return checkbotFilepath;
        }
    }
}
