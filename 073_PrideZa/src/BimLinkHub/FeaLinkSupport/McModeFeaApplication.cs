/*
 * Lets a substructure request be answered from the user's current selection alone, and lets
 * imported or synchronized models be returned without their results. McModeFeaBimLink.CreateAppBim
 * builds it and passes in the link's settings, which stay fixed for the life of the instance. Each
 * override first gets a model, from the selection-only path or from the base, and then clears
 * Results if stripping is on.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Result;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimImporter;
using PrideZa.Plugin;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PrideZa.BimLinkHub.FeaLinkSupport;

/// <summary>
/// The link's application lifecycle in ModelCoordinator mode: the base extraction, with an optional selection-only
/// import - the selected members and whatever substructure they reach - and results optionally stripped.
/// </summary>
internal class McModeFeaApplication : FeaApplication
{
    /// <summary>
    /// The model, the importers and the logger are kept here as well as being handed to the base
    /// constructor, so that the selection-only path can call them directly.
    /// </summary>
    private readonly IFeaModel                   _feaModel;
    private readonly IBimImporter                _bimImporter;
    private readonly IBimApiImporter             _bimApiImporter;
    private readonly bool                        _nullifyResults;
    private readonly bool                        _importSelectionOnly;
    private readonly BimImporterConfiguration    _importerConfiguration;
    private readonly IPluginLogger               _logger;

    public McModeFeaApplication(string applicationName, IPluginLogger logger, IProject project,
        IProjectStorage projectStorage, IBimImporter bimImporter, IBimApiImporter bimApiImporter,
        IPluginHook pluginHook, IScopeHook scopeHook, IBimUserDataSource userDataSource,
        IFeaModel model, TaskScheduler taskScheduler, bool highlightSelection,
        bool nullifyResults, bool importSelectionOnly, BimImporterConfiguration? importerConfiguration)
        : base(applicationName, logger, project, projectStorage, bimImporter, bimApiImporter,
            pluginHook, scopeHook, userDataSource, taskScheduler, highlightSelection)
    {
        _feaModel       = model;
        _bimImporter    = bimImporter;
        _bimApiImporter = bimApiImporter;
        _nullifyResults = nullifyResults;
        _importSelectionOnly = importSelectionOnly;
        // May be null. In that case no skipped-item list reaches the selection-only import, so
        // members that are left out are not recorded.
        _importerConfiguration = importerConfiguration;
        _logger         = logger;
    }

    protected override ModelBIM? ImportSelection(CountryCode countryCode, RequestedItemsType requestedType)
    {
        // The selection-only path runs only when the flag is on and the request is for a
        // substructure. Every other request goes to the base.
        var model = _importSelectionOnly && requestedType == RequestedItemsType.Substructure
            ? SelectionOnlyImport.ImportSelectedMembers(_feaModel, _bimApiImporter, _bimImporter, countryCode,
                _importerConfiguration?.SkippedItems, _logger)
            : base.ImportSelection(countryCode, requestedType);

        // Results are cleared after either path. A null model is returned unchanged.
        if (_nullifyResults && model is not null)
        {
            model.Results = null;
        }

        return model;
    }

    protected override List<ModelBIM>? Synchronize(CountryCode countryCode, List<BIMItemsGroup>? items)
    {
        // Results are stripped in place and the same list is returned. Null entries are left as
        // they are.
        var models = base.Synchronize(countryCode, items);
        if (_nullifyResults && models is not null)
        {
            foreach (var model in models)
            {
                if (model is not null) model.Results = null;
            }
        }

        return models;
    }
}
