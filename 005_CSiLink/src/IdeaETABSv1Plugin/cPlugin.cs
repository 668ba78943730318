/*
 * Serves as the entry point of the executable that attaches to a running ETABS instance through
 * the CSi API and runs one of two link modes. Main sets up diagnostics and creates the API helper,
 * then reads an optional host process id and Model Coordinator arguments. It attaches to the host
 * object and, when given a pid, ends this process when the host exits. Plugin mode builds an
 * Autofac container with BuildContainer and wraps it in a gRPC-hosted BIM link, blocking until
 * that link finishes. Model Coordinator mode uses a per-host working folder and a
 * HostInstanceMutex to refuse a second link for the same host pid. The static loggers and link
 * factory are shared by both paths.
 */
using Autofac;
using Autofac.Extensions.DependencyInjection;
using CSiAPIv1;
using CSiLink;
using CSiLink.Geometry;
using CSiLink.Importers;
using CSiLink.Model;
using CSiLink.Services;
using CSiLink.Utils;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimApiLink.Results;
using PrideZa.BimImporter;
using PrideZa.CSiLink;
using PrideZa.CSiLink.BimApi;
using PrideZa.CSiLink.Geometry;
using PrideZa.CSiLink.Importers;
using PrideZa.CSiLink.Importers.Results;
using PrideZa.CSiLink.Utils;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.NetSetupHelper.Tools;
using PrideZa.Plugin;
using PrideZa.Public;
using System.Diagnostics;
using System.Reflection;
using System;
using System.IO;
using System.Runtime.InteropServices;
using PrideZa.BimLinkHub.FeaLinkSupport;
using PrideZa.BimLinkHub.LinkClient;

namespace IdeaETABSv1Plugin
{
    public class cPlugin
    {
		/// <summary>
		/// Kept in a static field so the acquired guard stays reachable while the Model Coordinator
		/// link runs. It stays null in plugin mode.
		/// </summary>
		static HostInstanceMutex _mcInstanceMutex;

		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger(
			"csiplugin.application",
			loggerCreationOptions: LoggerCreationOptions.None
		);

		private static readonly IPluginLogger pluginLogger = new PluginLogger(ideaLogger);

		/// <summary>
		/// Shared by CreateBimLink and BuildBimApplication; BuildBimApplication casts what it
		/// creates to CSiBimLink.
		/// </summary>
		private static IBimLinkFactory bimLinkFactory = new BimLinkFactory();

        private const string ApplicationName = "ETABS";

        /// <summary>
        /// Object name the helper uses to find the running ETABS API object, both with and without
        /// a process id.
        /// </summary>
        private const string ObjectString = "CSI.ETABS.API.ETABSObject";

        public static int Main(string[] args) {
			// Diagnostics are disposed when Main returns by any path, including the early 0 and -1
			// exits.
			using (InitializeDiagnostics()) {
				ideaLogger.LogInformation("Starting IdeaETABSv1Plugin.exe");

				AppDomain.CurrentDomain.UnhandledException += MyUnhandledExceptionHandler;

				cHelper helper;
				try {
					// If the API helper cannot be created, nothing can attach, so the process
					// exits with -1 before it looks at the arguments.
					helper = new Helper();
					ideaLogger.LogDebug("{ApplicationName} api version: {OAPIVersionNumber}", ApplicationName, helper.GetOAPIVersionNumber());
				} catch (Exception exc) {
					ideaLogger.LogError("Cannot create an instance of the Helper object", exc);
					return -1;
				}

				ideaLogger.LogDebug("App args: {args}", string.Join(",", args));

				int pid = 0;

				// The first argument is the host process id. A missing or non-numeric value leaves
				// pid at 0, which later means attaching to any running instance. For example,
				// "1234 MC abc" gives 1234, while no arguments give 0.
				if (args.Length > 0 && !int.TryParse(args[0], out pid)) {
					pid = 0;
				}

				// Model Coordinator mode runs a short-lived background link instead of the plugin.
				bool isMcMode = McLaunchArguments.TryParse(args, out int ignoredPid, out string mcRegId);
				if (isMcMode) {
					// A malformed Model Coordinator launch exits with 0, not -1, so it is treated
					// as a quiet no-op rather than an error.
					if (pid == 0 || mcRegId == null) {
						ideaLogger.LogWarning("Model Coordinator mode needs `<pid> MC <mcRegId>` and only Model Coordinator starts this link; got '{args}' — exiting.", string.Join(" ", args));
						return 0;
					}
				}

				if (isMcMode) {
					// Allows one Model Coordinator link per host pid. A null guard means another
					// link holds it, so this duplicate exits with 0 before attaching.
					_mcInstanceMutex = HostInstanceMutex.TryAcquire(ApplicationName, pid);
					if (_mcInstanceMutex is null) {
						ideaLogger.LogInformation("MC link already running for {ApplicationName} pid {pid} — exiting duplicate.", ApplicationName, pid);
						return 0;
					}
				}

				cOAPI sapObject = null;
				try {
					// With pid 0 the generic GetObject is used. With a pid, the process-specific
					// attach is tried first, and any failure is logged and falls back to
					// GetObject, so a wrong pid can still attach to another running instance. Only
					// a failure that escapes to the outer catch returns -1.
					if (pid == 0) {
						ideaLogger.LogDebug("Get object process {ApplicationName} (given process id is 0)", ApplicationName);
						sapObject = helper.GetObject(ObjectString);
					} else {
						try {
							ideaLogger.LogDebug("Try to get object process {ApplicationName} with process id {pid}.", ApplicationName, pid);
							sapObject = helper.GetObjectProcess(ObjectString, pid);
						} catch (Exception ex) {
							ideaLogger.LogWarning("Cannot get an existing instance of the {ApplicationName} object", ex, ApplicationName);
							ideaLogger.LogDebug("Process id {pid}", pid);
						}

						if (sapObject == null) {
							ideaLogger.LogDebug("Getting base {ApplicationName} object.", ApplicationName);
							sapObject = helper.GetObject(ObjectString);
						}
					}
				} catch (Exception ex) {
					ideaLogger.LogError("No running instance of the program found or failed to attach.", ex);
					return -1;
				}

				try {
					// The host is observed only when a pid was given; its exit ends this process
					// with code 0. If observation fails, for instance because GetProcessById finds
					// no such process, that is logged at debug level and the run continues.
					if (pid != 0) {
						try {
							ideaLogger.LogDebug("Observe process {pid}", pid);
							Process proc = Process.GetProcessById(pid);

							proc.EnableRaisingEvents = true;
							proc.Exited += (_, __) => {
								ideaLogger.LogDebug("Process {pid} exited. Exit plugin too.", pid);
								Environment.Exit(0);
							};
						} catch (Exception ex) {
							ideaLogger.LogDebug("Observing of {pid} failed.", ex, pid);
						}
					}

					cSapModel sapModel = sapObject.SapModel;

					if (isMcMode) {
						// MC mode: no cPluginCallback is created.
						return InitializeModelCoordinator(sapModel, pid, mcRegId);
					}

					// The callback only records the result flag that Initialize reports through
					// Finish.
					var pluginCallback = new PluginCallback();
					return Initialize(sapModel, pluginCallback);
				} catch (Exception e) {
					// Errors from either mode end here, including the failures that Initialize and
					// InitializeModelCoordinator rethrow. They are logged, shown in a dialog and
					// turned into exit code -1.
					ideaLogger.LogError("Error running plugin:\n" + e.Message, e);
					MessageDialog.ShowError("Error running plugin:\n" + e.Message, "Idea ETABS plugin failed");
					return -1;
				}
			}
        }

	    /// <summary>
	    /// A last-resort report for exceptions no handler caught; it only shows a dialog and does
	    /// not log.
	    /// </summary>
	    private static void MyUnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e) {
			MessageDialog.ShowError("Error running plugin:\n" + e.ExceptionObject, "Idea plugin failed");
	    }

		/// <summary>
		/// Builds the container used in Model Coordinator mode (no data streams, substructure areas off).
		/// </summary>
		internal static IContainer BuildModelCoordinatorContainer(cSapModel sapModel, IProgressMessaging progress, string projectFolder) {
			// Passes no data streams and sets substructureReadsAreas to false, which reaches
			// MembersGeometryHookAdapter as a named constructor parameter.
			return BuildContainer(sapModel, progress, feaDataStreams: null, projectFolder: projectFolder, substructureReadsAreas: false);
		}

		/// <summary>
		/// Apart from the lambda-registered API objects, every type is a single instance per
		/// container, so importers within one link share one UnitConverter, geometry and Model. The
		/// lambdas are not marked SingleInstance, so they run on each resolve.
		/// </summary>
		internal static IContainer BuildContainer(cSapModel sapModel, IProgressMessaging remoteApp, IFeaDataStreams feaDataStreams, string projectFolder, bool substructureReadsAreas = true) {
			ideaLogger.LogDebug("BuildContainer");

			var builder = new ContainerBuilder();
			builder.RegisterInstance(ideaLogger);
            builder.RegisterInstance(pluginLogger).As<IPluginLogger>();

            // registration of ETABS API
            builder.Register((x, p) => sapModel);
            // A null FrameObj or Results surfaces as an InvalidCastException when a component
            // resolves it, not when the container is built.
            builder.Register((x, p) => sapModel.FrameObj ?? throw new InvalidCastException("Unable to get CSi geometry"));
            builder.Register((x, p) => sapModel.Results ?? throw new InvalidCastException("Unable to get CSi results"));
            builder.Register((x, p) => feaDataStreams);
			builder.RegisterType<UnitConverter>().SingleInstance();

            // registration of ETABS importers
            builder.RegisterType<CrossSectionImporter>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<MaterialImporter>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<EccentricityHelper>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<MemberImporter>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<Member2DImporter>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<NodeImporter>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<MembersGeometry>().SingleInstance();
            builder.RegisterType<AreasGeometry>().AsImplementedInterfaces().SingleInstance();
            // The flag is matched by parameter name, so it must equal the adapter's constructor
            // parameter name.
            builder.RegisterType<MembersGeometryHookAdapter>().WithParameter("substructureReadsAreas", substructureReadsAreas).SingleInstance();
            builder.RegisterType<LoadCaseImporter>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<LoadGroupImporter>().AsImplementedInterfaces().SingleInstance();
            builder.RegisterType<LoadCombinationImporter>().AsImplementedInterfaces().SingleInstance();
			builder.RegisterType<FrameForceReader>().SingleInstance();
            builder.RegisterType<ResultsImporter>().SingleInstance();

			// The id map gets the project folder: the backup folder beside the model in plugin
			// mode, or the per-host working folder in Model Coordinator mode.
			PersistedIdMap.Register(builder, projectFolder);
			builder.RegisterType<Member2DReactionProvider>().SingleInstance();
			builder.RegisterType<Member1DReactionProvider>().SingleInstance();

            builder.RegisterType<Model>().SingleInstance();
			builder.RegisterInstance(remoteApp).As<IProgressMessaging>();
            return builder.Build();
        }

		private static int Initialize(cSapModel sapModel, cPluginCallback pluginCallback) {
			Tools.AttachDebugger("IDEA_BIM_MODE"); // attach debugger if requested by the IDEA_BIM_MODE environment variable

			try {
				var grpcBimHostingFactory = new GrpcBimHostingFactory();
				var blobProvider = new CsiBlobStorageProvider();
				// The same blob provider goes to the gRPC client and, as the data streams
				// argument, to CreateBimLink.
				var remoteApp = grpcBimHostingFactory.InitGrpcClient(pluginLogger, blobProvider);

				// GetBackupFolder throws when the model file name cannot be read; that lands in
				// the catch below and is reported through the callback.
				var projectFolder = GetBackupFolder(sapModel);

				ideaLogger.LogInformation($"Project folder set to path: '{projectFolder}'");

				// Blocks until the link's Run task completes, so Finish(0) is reported only after
				// the link has ended.
				TaskExtensionWithUiThreadChecks.WaitForAwaiterResultOnNonUiThread(CreateBimLink(sapModel, grpcBimHostingFactory, projectFolder, remoteApp, blobProvider).Run());
				pluginCallback.Finish(0);

				return 0;
			} catch (Exception exc) {
				ideaLogger.LogCritical("IdeaETABSv1Plugin.exe - failed\n", exc);
				// Failure is reported to the host callback with -1 before rethrowing; Main then
				// shows the dialog and returns -1.
				pluginCallback.Finish(-1);
				throw;
			} finally {
				ideaLogger.LogInformation("IdeaETABSv1Plugin.exe - end");
			}
		}

		/// <summary>
		/// Model Coordinator mode: short-lived background link. Creates its own working folder,
		/// builds the BIM application and hands off to the Model Coordinator runner.
		/// No cPluginCallback is created.
		/// </summary>
		private static int InitializeModelCoordinator(cSapModel sapModel, int hostPid, string mcRegId) {
			Tools.AttachDebugger("IDEA_BIM_MODE");
			try {
				// The working folder is derived from the application name and host pid, so each
				// host process gets its own folder.
				string workingFolder = McLinkWorkingFolder.Create(ApplicationName, hostPid, pluginLogger);

				// This one relay is registered in the container as IProgressMessaging and also
				// handed to CSiHubLink.Run, so both report progress through the same object.
				var progress = new HubProgressRelay();
				var bimImporterConfiguration = new BimImporterConfiguration();

				var container = BuildModelCoordinatorContainer(sapModel, progress, workingFolder);
				// BuildBimApplication resolves the hook adapter and Model from this container, so
				// the container has to be built first.
				var bimApplication = BuildBimApplication(container, workingFolder, bimImporterConfiguration);
				var member1DReactionProvider = container.Resolve<Member1DReactionProvider>();

				string modelName = GetModelName(sapModel);
				// The method returns 0 once Run returns. Anything Run throws is logged as critical
				// and rethrown to Main.
				CSiHubLink.Run(
					bimApplication,
					member1DReactionProvider,
					progress,
					bimImporterConfiguration,
					ApplicationName,
					modelName,
					hostPid,
					pluginLogger,
					mcRegId);

				return 0;
			} catch (Exception exc) {
				ideaLogger.LogCritical("IdeaETABSv1Plugin.exe (Model Coordinator) - failed\n", exc);
				throw;
			} finally {
				ideaLogger.LogInformation("IdeaETABSv1Plugin.exe (Model Coordinator) - end");
			}
		}

		// Model name without folder and extension, or empty when it cannot be read.
		private static string GetModelName(cSapModel sapModel) {
			try {
				// For example, a model file "D:\Models\Tower.EDB" gives "Tower".
				string path = sapModel.GetModelFilename(false);
				return string.IsNullOrEmpty(path) ? string.Empty : Path.GetFileNameWithoutExtension(path);
			} catch {
				return string.Empty;
			}
		}

		private static IDisposable InitializeDiagnostics(bool logToConsole = false) {
			return IdeaDiagnostics.Init("IdeaETABSPlugin.log", logToConsole, "https://publickey@sentry.example/0");
		}

		/// <summary>
		/// The factory's link is cast to CSiBimLink, so the factory must produce that type. One
		/// hook adapter serves as both the importer hook and the plugin hook.
		/// </summary>
		internal static IApplicationBIM BuildBimApplication(IContainer container, string projectFolder, BimImporterConfiguration importer) {
			var hook = container.Resolve<MembersGeometryHookAdapter>();
			return
				McModeBimLink.Configure((CSiBimLink)bimLinkFactory.Create(ApplicationName, projectFolder),
						container, container.Resolve<IProgressMessaging>(), pluginLogger, importer)
					.WithImporterHook(hook)
					.WithPluginHook(hook)
					.Create(container.Resolve<Model>());
		}

		/// <summary>
		/// Build an IApplicationBimRunnable using the BIM link factory.
		/// </summary>
		/// <param name="sapModel">Active CSI ETABS model.</param>
		/// <param name="grpcBimHostingFactory">Grpc bim hosting factory.</param>
		/// <param name="projectFolder">Project folder for reading/writing project files.</param>
		/// <param name="progressMessaging">Progress notification receiver.</param>
		/// <param name="feaDataStreams">Data streaming interface.</param>
		/// <returns>An <see cref="IApplicationBimRunnable"/> ready to call <c>Run()</c> on.</returns>
        public static IApplicationBimRunnable CreateBimLink(cSapModel sapModel, IBimHostingFactory grpcBimHostingFactory, string projectFolder, IProgressMessaging progressMessaging, IFeaDataStreams feaDataStreams) {
			ideaLogger.LogEventInformation(new ApplicationStartedEvent());

			string name = string.Empty;
			string version = string.Empty;
			string dateTime = string.Empty;
			// The program name, version and date are only logged.
			sapModel.GetProgramInfo(ref name, ref version, ref dateTime);
			ideaLogger.LogInformation($"Detected running application: {name} v{version}, {dateTime}");

			// Found from the executable's directory. A null directory throws before the container
			// is built.
			var checkbotLocation = GetCheckbotLocation();
			ideaLogger.LogInformation($"Checkbot startup location set to path: '{checkbotLocation}'");

			var container = BuildContainer(sapModel, progressMessaging, feaDataStreams, projectFolder);

			var hook = container.Resolve<MembersGeometryHookAdapter>();
			var member2DReactionProvider = container.Resolve<Member2DReactionProvider>();
			var member1DReactionProvider = container.Resolve<Member1DReactionProvider>();

			// Both reaction providers are resolved in every case, but they are registered under
			// their fixed names only when data streams exist.
			if (feaDataStreams != null) {
				feaDataStreams.Register("Member2DReactions", member2DReactionProvider);
				feaDataStreams.Register("Member1DResults", member1DReactionProvider);
			}

			// Importers come from the container through an Autofac service provider, and the
			// results importer is registered only for Member1D.
			return bimLinkFactory.Create(ApplicationName, projectFolder)
				.WithBimHostingFactory(grpcBimHostingFactory)
				.WithPrideZa(checkbotLocation)
				.WithLogger(pluginLogger)
				.WithImporters(x => x.RegisterContainer(new AutofacServiceProvider(container)))
				.WithResultsImporters(x => x.RegisterImporter<PrideZa.CSiLink.BimApi.Member1D>(
					container.Resolve<ResultsImporter>()))
				.WithImporterHook(hook)
				.WithPluginHook(hook)
                .Create(container.Resolve<Model>());
        }

		private static string GetCheckbotLocation() {
            return NetFolderHelper.FindNetFolder(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? throw new Exception("Unable to get checkbot app root folder.")
                                               , "IdeaCheckbot.exe"
                                               , ideaLogger);
        }

        /// <summary>
        /// For example, "C:\Jobs\Frame A..EDB" gives "C:\Jobs\PrideZa-Frame A". Trailing commas,
        /// dots and spaces are trimmed because Windows drops trailing dots and spaces from folder
        /// names.
        /// </summary>
        private static string GetBackupFolder(cSapModel sapModel) {
            string projectFile = null;
			try {
				projectFile = sapModel.GetModelFilename(true);
			} catch(NullReferenceException) {
				// GetModelFilename throws exception when API version and eTabs version don't match or API is installed badly
				throw new Exception("Communication with ETABS API could not be set. Check the registered version of API and try to unregister and register the ETABS again to possibly solve this issue.");
            }
			// A null file name throws InvalidOperationException, which Initialize reports as a
			// failure.
			if (projectFile == null) {
				throw new InvalidOperationException();
			}

            char[] trimmed = {',', '.', ' '};
            // GetDirectoryName returns null for a root path, which throws here.
            var folder = Path.GetDirectoryName(projectFile) ?? throw new Exception("Unable to get backup folder.");

            var filename = Path.GetFileNameWithoutExtension(projectFile).TrimEnd(trimmed);
            // For example, "D:\A\Beam, .edb" gives "Beam, " and, after trimming,
            // "D:\A\PrideZa-Beam".
            var res = Path.Combine(folder, "PrideZa-" + filename);
            return res;
        }

        /// <summary>
        /// BIM callback class
        /// </summary>
        private sealed class PluginCallback : cPluginCallback {
            public int ErrorFlag { get; private set; }
            public bool Finished { get; private set; }

            /// <summary>
            /// Called once by Initialize, with 0 on success or -1 on failure.
            /// </summary>
            public void Finish(int iVal) {
                ErrorFlag = iVal;
                Finished = true;
            }
        }
    }
}
