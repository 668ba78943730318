/*
 * Runs the app as a launcher that exits once its work is done. The constructor sets up diagnostics
 * and a service provider. OnStartup then picks the MIDAS product from the first argument and loads
 * the API key and base URL from the Windows credential store. It asks the user for a project file
 * and runs a BIM link over a gRPC client. Each branch that completes normally ends by calling
 * Shutdown.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows;
using Autofac;
using TalvoNor.Services;
using PrideZa.Diagnostics;
using PrideZa.PluginLogger;
using PrideZa.Common.Tools;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.WindowsTools;
using MidasNX.Contracts.Models;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.Plugin;
using PrideZa.BimApiLink;

namespace TalvoNor
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Built once in the constructor and used as the only source of services in OnStartup.
        /// </summary>
        private readonly IServiceProvider serviceProvider;

        public App()
        {
            IServiceCollection serviceCollection = new ServiceCollection();

            // Runs before the provider is built, so diagnostics are set up before the logger
            // factory can first run.
            IdeaDiagnostics.Init(
                "TalvoNor.log",
                false,
                "https://PUBLIC_KEY_PLACEHOLDER@o0.ingest.sentry.io/0",
                appName: "TalvoNor",
                environmentType: "TalvoNor");

            // Registered as a singleton, so the factory, Serilog initialisation included, runs
            // only on the first request for IIdeaLogger.
            serviceCollection.AddSingleton<IIdeaLogger>(
                (serviceProvider) =>
                {
                    SerilogFacade.Initialize(null);
                    return IdeaDiagnostics.GetLogger("talvonor.program");
                });

            serviceCollection.AddTransient<IMidasProjectService, MidasProjectService>();

            serviceCollection.AddWindowsToolsServices();

            serviceProvider = serviceCollection.BuildServiceProvider();
        }

        protected override async void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            // For example, "gennx" gives Gen; with no arguments FirstOrDefault yields null, the
            // comparison is null rather than true, and the product is Civil.
            var genProduct = e.Args.FirstOrDefault()?.Equals("GenNX", StringComparison.OrdinalIgnoreCase) == true;

            var productType = genProduct ? MidasProductType.Gen : MidasProductType.Civil;

            var credentialsManager = serviceProvider.GetRequiredService<IWindowsCredentialManager>();
            var logger = serviceProvider.GetRequiredService<IIdeaLogger>();

            // Load credentials
            string midasApiKey = genProduct ? credentialsManager.LoadHalvedToken(MidasNXConstants.MAPIKEY_GEN_WIN_CRED) : credentialsManager.LoadHalvedToken(MidasNXConstants.MAPIKEY_WIN_CRED);
            // Unlike the key, the base URL comes from one entry for both products; if either value
            // is null or empty, startup logs the reason and throws ConfigurationErrorsException.
            string midasBaseUrl = credentialsManager.LoadToken(MidasNXConstants.MAPIKEY_WIN_BASE_URL);
            if (string.IsNullOrEmpty(midasBaseUrl) || string.IsNullOrEmpty(midasApiKey))
            {
                logger.LogInformation("You need to run MidasNX.IntegrationTool to populate credentials");
                throw new ConfigurationErrorsException("You need to run MidasNX.IntegrationTool to populate credentials");
            }

            var midasProjectService = serviceProvider.GetRequiredService<IMidasProjectService>();
            // Null here means the user did not confirm the file dialog, which leads to the else
            // branch.
            var midasNxProjectFilePath = midasProjectService.GetMidasProjectLocation(productType);

            if (midasNxProjectFilePath != null)
            {
                var client = new PrideZaClient(logger, midasBaseUrl, midasApiKey, midasNxProjectFilePath, productType);
                logger.LogDebug("Calling CreateBimLinkAsync ");
                try
                {
                    var grpcHostingFactory = new GrpcBimHostingFactory();
                    var pluginLogger = new PluginLogger(logger);
                    // The returned progress messaging feeds both the container build and the BIM
                    // link, so the gRPC client is initialised first.
                    var progressMessaging = grpcHostingFactory.InitGrpcClient(pluginLogger);
                    var container = await client.BuildContainerAsync(progressMessaging);
                    await client.CreateBimLink(grpcHostingFactory, progressMessaging, pluginLogger, container, client.GetProjectFolder()).Run();
                    Shutdown();
                }
                catch (InvalidDataException ide)
                {
                    // An InvalidDataException is treated as the product not being connected and
                    // closes the application after logging.
                    logger.LogInformation($"Midas {productType} was not connected", ide);
                    Shutdown();
                }
            }
            else
            {
                logger.LogInformation("Project file was not selected");
                Shutdown();
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            base.OnExit(e);
        }
    }
}
