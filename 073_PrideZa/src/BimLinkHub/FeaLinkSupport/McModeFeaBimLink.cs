/*
 * Subclasses the base link only so that it creates McModeFeaApplication in place of the default
 * application, passing that application three settings held on the link.
 */
using SyneLin.OpenModel.Result;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimImporter;
using PrideZa.Plugin;
using System.Threading.Tasks;

namespace PrideZa.BimLinkHub.FeaLinkSupport;

/// <summary>
/// The ModelCoordinator link: the base lifecycle, handing its result-stripping, selection-only and importer settings
/// to the application it creates.
/// </summary>
public class McModeFeaBimLink : FeaBimLink
{
    public McModeFeaBimLink(string applicationName, string projectPath)
        : base(applicationName, projectPath)
    {
    }

    /// <summary>
    /// McModeBimLink.Configure sets all three. Their values are read when CreateAppBim runs, so a
    /// change made later does not reach an application that already exists.
    /// </summary>
    public bool NullifyResults { get; internal set; }
    public bool ImportSelectionOnly { get; internal set; }
    public BimImporterConfiguration? ImporterConfiguration { get; internal set; }

    /// <summary>
    /// projectAdapter becomes the application's project argument. The model is passed separately
    /// because the selection-only import needs it.
    /// </summary>
    protected override IApplicationBIM CreateAppBim(IPluginLogger logger, IBimApiImporter bimApiImporter,
        IPluginHook pluginHook, IScopeHook scopeHook, IBimUserDataSource userDataSource,
        TaskScheduler taskScheduler, IProjectStorage projectStorage, IProject projectAdapter,
        IBimImporter bimImporter, IFeaModel model, bool highlightSelection)
    {
        return new McModeFeaApplication(ApplicationName, logger, projectAdapter, projectStorage, bimImporter,
            bimApiImporter, pluginHook, scopeHook, userDataSource, model, taskScheduler, highlightSelection,
            NullifyResults, ImportSelectionOnly, ImporterConfiguration);
    }
}
