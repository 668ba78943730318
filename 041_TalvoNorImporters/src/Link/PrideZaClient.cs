using System.Net.Http;
using System.Reflection;
using Autofac;
using Autofac.Extensions.DependencyInjection;
using MidasNX.Client.Services;
using MidasNX.Contracts.Interfaces;
using MidasNX.Contracts.Models;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.Diagnostics;
using PrideZa.Plugin;
using TalvoNor.Importers;
using TalvoNor.Utils;

namespace TalvoNor;

/// <summary>
/// Client which connects a running Midas NX application (through its web API) and the main
/// application: it builds the container of the link's importers and the link itself.
/// </summary>
public class PrideZaClient
{
    private readonly IIdeaLogger _logger;
    private readonly string _midasBaseUrl;
    private readonly string _midasApiKey;
    private readonly string _projectFilePath;
    private readonly MidasProductType _productType;

    /// <param name="logger">The application's logger.</param>
    /// <param name="midasBaseUrl">Base URL of the Midas web API.</param>
    /// <param name="midasApiKey">The MAPI key of the Midas application.</param>
    /// <param name="projectFilePath">The Midas project file active in the application.</param>
    /// <param name="productType">Civil NX or Gen NX.</param>
    public PrideZaClient(IIdeaLogger logger, string midasBaseUrl, string midasApiKey, string projectFilePath, MidasProductType productType)
    {
        _logger = logger;
        _midasBaseUrl = midasBaseUrl;
        _midasApiKey = midasApiKey;
        _projectFilePath = projectFilePath;
        _productType = productType;
    }

    /// <summary>
    /// Connects to the Midas application, reads the model's units and builds the container of the
    /// link's client and importers. A Midas application that doesn't answer, or refuses the key,
    /// gives <see cref="InvalidDataException"/>.
    /// </summary>
    public async Task<IContainer> BuildContainerAsync(IProgressMessaging progressMessaging)
    {
        MidasBaseHttpClient httpClient = _productType == MidasProductType.Gen
            ? new MidasGenNXHttpClient(_logger, _midasBaseUrl, _midasApiKey)
            : new MidasCivilNXHttpClient(_logger, _midasBaseUrl, _midasApiKey);
        MidasNxUnitResponse units;
        try
        {
            units = await httpClient.GetUnitAsync();
        }
        catch (HttpRequestException ex)
        {
            httpClient.Dispose();
            throw new InvalidDataException($"Midas {_productType} does not answer at '{_midasBaseUrl}': {ex.Message}", ex);
        }

        var client = new MidasNXClient(httpClient);
        var unitConverter = new UnitConverter(units.Unit?.Values.FirstOrDefault()!);
        _logger.LogInformation("Connected to Midas {ProductType} at {BaseUrl}", _productType, _midasBaseUrl);

        var builder = new ContainerBuilder();
        // The container owns the HTTP client and disposes it with itself.
        builder.RegisterInstance(httpClient).As<IMidasNXHttpClient>();
        builder.RegisterInstance(client).As<IMidasNXClient>();
        builder.RegisterInstance(unitConverter).As<IUnitConverter>();
        builder.RegisterInstance(progressMessaging);
        builder.RegisterType<NodeImporter>().SingleInstance().AsImplementedInterfaces();
        builder.RegisterType<MemberImporter>().SingleInstance().AsImplementedInterfaces();
        builder.RegisterType<CrossSectionImporter>().SingleInstance().AsImplementedInterfaces();
        builder.RegisterType<MaterialImporter>().SingleInstance().AsImplementedInterfaces();
        builder.RegisterType<LoadCaseImporter>().SingleInstance().AsImplementedInterfaces();
        builder.RegisterType<LoadGroupImporter>().SingleInstance().AsImplementedInterfaces();
        builder.RegisterType<LoadCombinationImporter>().SingleInstance().AsImplementedInterfaces();
        builder.RegisterType<ResultsImporter>().SingleInstance();
        builder.Register(c => new Model(c.Resolve<IMidasNXClient>(), _projectFilePath));
        return builder.Build();
    }

    /// <summary>The link between Midas and the main application, importing through the container's importers.</summary>
    public IApplicationBimRunnable CreateBimLink(IBimHostingFactory bimHostingFactory, IProgressMessaging progressMessaging,
        IPluginLogger pluginLogger, IContainer container, string projectFolder)
    {
        string linkName = _productType == MidasProductType.Gen ? "MIDAS Gen NX" : "MIDAS Civil NX";
        string checkbotLocation = GetCheckbotLocation();
        _logger.LogInformation("Link {LinkName} on project {ProjectFolder}", linkName, projectFolder);

        return FeaBimLink.Create(linkName, projectFolder)
            .WithBimHostingFactory(bimHostingFactory)
            .WithProgressMessaging(progressMessaging)
            .WithPrideZa(checkbotLocation)
            .WithLogger(pluginLogger)
            .WithImporters(x => x.RegisterContainer(new AutofacServiceProvider(container)))
            .WithResultsImporters(x => x.RegisterImporter<IIdeaMember1D>(container.Resolve<ResultsImporter>()))
            .WithHighlightingSelection(false)
            .Create(container.Resolve<Model>());
    }

    /// <summary>
    /// The folder of the main application's project: beside the Midas project file, named after it.
    /// A file Frame.mcb in C:\Models gives C:\Models\PrideZa-Frame.
    /// </summary>
    public string GetProjectFolder()
    {
        string fullPath = Path.GetFullPath(_projectFilePath);
        string folder = Path.GetDirectoryName(fullPath) ?? throw new InvalidDataException($"Unable to get the folder of '{_projectFilePath}'.");
        return Path.Combine(folder, $"PrideZa-{Path.GetFileNameWithoutExtension(fullPath)}");
    }

    private string GetCheckbotLocation()
    {
        // The main application is looked for from the folder of this assembly, not from the working directory.
        string requestPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? throw new InvalidOperationException("Unable to get path to Checkbot.");
        string checkbot = PrideZa.NetSetupHelper.Tools.NetFolderHelper.FindNetFolder(requestPath, "IdeaCheckbot.exe", _logger);
        _logger.LogInformation("Path to Checkbot set to: {CheckbotPath}", checkbot);
        return checkbot;
    }
}
