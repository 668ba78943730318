/*
 * Builds the new-connection wizard view model and acts as the factory that turns design items into
 * item view models for that wizard. The constructor stores the injected services and builds one
 * geometry-definition view model factory and one geometry-definition reader. Both share a single
 * WizardPathManager and the given file system. CreateAsync fetches the initial settings and
 * creates one SpecifyPropertiesViewModel that is shared by the design items, the geometry
 * definitions and both filters. It then attaches the scene, add-connection and metrics view
 * models, which need the finished wizard. Because the factory passes itself to
 * DesignItemCollectionViewModel, that collection can call FetchPicturesAsync and
 * CreateViewModelAsync on this same instance.
 */
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionChecks.IdeaProject.Models;
using PrideZa.ConnectionChecks.Service;
using PrideZa.ConnectionChecks.Service.TemplateApplication;
using PrideZa.ConnectionChecks.Service.TemplateConversions;
using PrideZa.Connections.AppProfile;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Connections.PresentationLogic.Properties;
using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.Connections.PresentationLogic.ViewModels;
using PrideZa.Connections.PresentationLogic.ViewModels.Wizard;
using PrideZa.License.Seat;
using PrideZa.PropertyGrid;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using SyneLin.MPRL;
using SyneLin.WsLibCssService;
using CI.K2Solver;
using System.IO.Abstractions;

namespace PrideZa.Connections.PresentationLogic.Factories
{
    public class NewItemWizardViewModelFactory : INewItemWizardViewModelFactory, IConnectionDesignItemViewModelFactory
    {
        private readonly IConnectionTemplateGetter connectionTemplateGetter;
        private readonly IGeometryDefinitionViewModelFactory geometryDefinitionViewModelFactory;
        private readonly IWizardGeometryDefinitionReader wizardGeometryDefinitionReader;
        private readonly IConDesignRepository designRepository;
        private readonly IDesignSetSynchronizer designSetSynchronizer;
        private readonly IAddConnectionHandler addConnectionHandler;
        private readonly ICollectionViewService collectionViewService;
        private readonly IPropertyGrid propertyGrid;
        private readonly ISharedSettingsProvider sharedSettingsProvider;
        private readonly SharedSettings.ISettings<GeneralSettings> settings;
        private readonly AppErrorHandler.Interfaces.IErrorHandler errorHandler;
        private readonly IConnectionBuilderService connectionBuilderService;
        private readonly IScene3DRenderer scene3DRenderer;
        private readonly IConnectionDataContractFactory connectionDataContractFactory;
        private readonly IMprlManager mprlManager;
        private readonly IConFemSolverService conFemSolverService;
        private readonly ITemplateConversionService templateConversionService;
        private readonly ITemplateApplicator templateApplicator;
        private readonly IIdeaSetMetadataSource ideaSetMetadataSource;
        private readonly IIdeaSetSortingService sortingService;
        private readonly IMachineLearnedStatusApplier machineLearnedStatusApplier;
        private readonly ISeatStatusProvider seatStatusProvider;
        private readonly IConnectionAppCapabilities connectionAppCapabilities;
        private readonly ITemplateAvailability templateAvailability;
        private readonly IClipboardService clipboardService;
        /// <summary>
        /// Of the parameters, only fileSystem and ideaProjectFactory are not kept in fields.
        /// fileSystem is used only here, to build the geometry helpers below.
        /// </summary>
        public NewItemWizardViewModelFactory(
            IConDesignRepository designRepository,
            IDesignSetSynchronizer designSetSynchronizer,
            IAddConnectionHandler addConnectionHandler,
            ICollectionViewService collectionViewService,
            IPropertyGrid propertyGrid,
            IFileSystem fileSystem,
            ISharedSettingsProvider sharedSettingsProvider,
            SharedSettings.ISettings<GeneralSettings> settings,
            AppErrorHandler.Interfaces.IErrorHandler errorHandler,
            IConnectionTemplateGetter connectionTemplateGetter,
            IConnectionBuilderService connectionBuilderService,
            IScene3DRenderer scene3DRenderer,
            IConnectionDataContractFactory connectionDataContractFactory,
            IMprlManager mprlManager,
            IConFemSolverService conFemSolverService,
            ITemplateConversionService templateConversionService,
            ITemplateApplicator templateApplicator,
            IIdeaProjectFactory ideaProjectFactory,
            IIdeaSetMetadataSource ideaSetMetadataSource,
            IIdeaSetSortingService sortingService,
            IMachineLearnedStatusApplier machineLearnedStatusApplier,
            ISeatStatusProvider seatStatusProvider,
            IConnectionAppCapabilities connectionAppCapabilities,
            ITemplateAvailability templateAvailability,
            IClipboardService clipboardService)
        {
            this.designRepository = designRepository;
            this.designSetSynchronizer = designSetSynchronizer;
            this.addConnectionHandler = addConnectionHandler;
            this.collectionViewService = collectionViewService;
            this.propertyGrid = propertyGrid;
            this.sharedSettingsProvider = sharedSettingsProvider;
            this.settings = settings;
            this.errorHandler = errorHandler;
            this.connectionTemplateGetter = connectionTemplateGetter;
            this.connectionBuilderService = connectionBuilderService;
            this.scene3DRenderer = scene3DRenderer;
            this.connectionDataContractFactory = connectionDataContractFactory;
            this.mprlManager = mprlManager;
            this.conFemSolverService = conFemSolverService;
            this.templateConversionService = templateConversionService;
            this.templateApplicator = templateApplicator;
            this.ideaSetMetadataSource = ideaSetMetadataSource;
            this.sortingService = sortingService;
            this.machineLearnedStatusApplier = machineLearnedStatusApplier;
            this.seatStatusProvider = seatStatusProvider;
            this.connectionAppCapabilities = connectionAppCapabilities;
            this.templateAvailability = templateAvailability;
            this.clipboardService = clipboardService;

            // These helpers are created once per factory instance, not once per wizard. Every
            // wizard built by CreateAsync therefore reuses the same geometry-definition factory
            // and reader.
            var wrapper = new ProposalFilterWrapper(new ProposalFilter());
            var pictureFactory = new GeometryDefinitionPictureFactory(fileSystem);
            // The same path manager goes to both the view model factory and the reader, so
            // definitions are read and pictures are resolved through one instance.
            var pathManager = new WizardPathManager();
            var connectionFactory = new AddConnectionGeometryFactory();
            geometryDefinitionViewModelFactory = new GeometryDefinitionViewModelFactory(
                pictureFactory,
                pathManager,
                wrapper,
                connectionFactory);
            wizardGeometryDefinitionReader = new WizardGeometryDefinitionReader(fileSystem, pathManager);
        }

        /// <summary>
        /// Each call builds a fresh wizard with its own WizardStateManager. isFirstConnection goes
        /// to both the properties view model and the wizard, and onFinishedCallback is handed on to
        /// AddConnectionViewModel.
        /// </summary>
        public async Task<INewItemWizardViewModel> CreateAsync(bool isFirstConnection, CodeType designCode, Action onFinishedCallback)
        {
            // when creating a new kit, specify general properties
            var initialSettings = await settings.FetchAsync(x => x.NewProjectDefaults.InitialSettings);
            // This single instance also serves as the code-type view model for the design items,
            // the geometry groups and the seismic group, and it feeds both filters.
            var specifyProperties = new SpecifyPropertiesViewModel(propertyGrid, sharedSettingsProvider, initialSettings, isFirstConnection, designCode);

            var newKitWizardViewModel = new NewItemWizardViewModel(
                designRepository,
                designSetSynchronizer,
                connectionTemplateGetter,
                new WizardStateManager(),
                clipboardService,
                isFirstConnection)
            {
                DesignItems = new DesignItemCollectionViewModel(collectionViewService, this, specifyProperties, machineLearnedStatusApplier),
                GeometryDefinitions = await CreateGeometryDefinitions(specifyProperties),
                CrossSectionsSelection = new CrossSectionsSelectionViewModel(),
                DesignSetSelection = new DesignSetSelectionViewModel(),
                SpecifyProperties = specifyProperties,
                PinFilter = new Helpers.WizardPinFilter(specifyProperties),
                AnchoringDeviceFilter = new Helpers.AnchoringDeviceFilter(specifyProperties),
                SearchBox = new SearchBoxViewModel(),
            };

            // The colour and 3D scene settings are fetched at creation time and passed in
            // alongside the settings source itself.
            newKitWizardViewModel.Scene3D = new Scene3DViewModel(
                scene3DRenderer,
                connectionBuilderService,
                connectionDataContractFactory,
                mprlManager,
                conFemSolverService,
                templateConversionService,
                templateApplicator,
                sharedSettingsProvider,
                settings,
                await settings.FetchAsync(x => x.Graphics.Colors),
                await settings.FetchAsync(x => x.Graphics.Scene3d),
                seatStatusProvider,
                connectionAppCapabilities);
            // The wizard is passed for two separate parameters. This is why the view model can
            // only be assigned after the wizard object exists, outside its initializer.
            newKitWizardViewModel.AddConnection = new AddConnectionViewModel(
                addConnectionHandler,
                sharedSettingsProvider,
                errorHandler,
                newKitWizardViewModel, 
                newKitWizardViewModel,
                onFinishedCallback);
            // Metrics also takes the finished wizard, so it is assigned last.
            newKitWizardViewModel.Metrics = new Metrics(newKitWizardViewModel, ideaSetMetadataSource);

            return newKitWizardViewModel;
        }

        /// <summary>
        /// Items are filtered on PictureId but keyed by ConDesignItemId, and duplicates are
        /// removed. For example, items A (with a picture), A again, and B (PictureId empty) give
        /// the id list [A]. If no item has a picture, an empty dictionary is returned without
        /// querying the repository.
        /// </summary>
        public async Task<IDictionary<Guid, byte[]>> FetchPicturesAsync(IEnumerable<ConDesignItem> items, CancellationToken cancellationToken)
        {
            var ids = items
                .Where(i => i.PictureId != Guid.Empty)
                .Select(i => i.ConDesignItemId)
                .Distinct()
                .ToList();

            if (ids.Count == 0)
            {
                return new Dictionary<Guid, byte[]>();
            }

            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            return await this.designRepository
                .GetPicturesByDesignItemsIdsAsync(ids, cancellationToken)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// The work is synchronous, so the result is wrapped with Task.FromResult. picturesById may
        /// be null, or it may lack the item's id. In both cases the picture stays null, because
        /// TryGetValue sets it to null when the key is missing.
        /// </summary>
        public Task<IConnectionDesignItemViewModel> CreateViewModelAsync(
            IConDesignItem item,
            ConDesignSetType setType,
            IDictionary<Guid, byte[]> picturesById,
            ICodeTypeViewModel codeTypeViewModel,
            CancellationToken cancellationToken)
        {
            byte[] picture = null;
            if (picturesById != null)
            {
                picturesById.TryGetValue(item.ConDesignItemId, out picture);
            }

            var tooltip = CreateTooltip(item);
            // The sort priority comes from the item's source file name, as determined by the
            // sorting service.
            var sortPriority = sortingService.GetSortPriorityBySourceFilename(item);

            // Template availability is looked up separately for each item by its design item id.
            return Task.FromResult<IConnectionDesignItemViewModel>(new ConnectionDesignItemViewModel(
                item,
                picture,
                tooltip,
                setType,
                codeTypeViewModel,
                sortPriority,
                templateAvailability.IsAvailable(item.ConDesignItemId)));
        }

        /// <summary>
        /// Items from the built-in set show their name translated through the IdeaSetItems
        /// resources, using the neutral name as the lookup key. Every other item shows its stored
        /// name unchanged.
        /// </summary>
        private static string CreateTooltip(IConDesignItem item)
        {
            if (item.IsIdeaSetItem())
            {
                return TranslationHelper.GetByNeutralStringAsKey(
                    item.Name,
                    IdeaSetItems.ResourceManager,
                    nameof(IdeaSetItems));
            }

            return item.Name;
        }

        /// <summary>
        /// Produces one array per row, plus a predefined group that comes after all the rows. Rows
        /// are built one after another, while the column groups within a row are created
        /// concurrently.
        /// </summary>
        private async Task<IGeometryDefinitionsViewModel> CreateGeometryDefinitions(ICodeTypeViewModel codeTypeViewModel)
        {
            var groupViewModels = new List<IGeometryDefinitionGroupViewModel[]>();

            // Get all geometries and group them by their row
            var groupedGeometryDefinitions = (await this.wizardGeometryDefinitionReader.ReadAsync())
                .OrderBy(d => d.Order)
                .ThenBy(d => d.Column)
                .GroupBy(d => d.Row)
                .OrderBy(group => group.Key)
                .Select(group => group.ToList());

            foreach (var group in groupedGeometryDefinitions)
            {
                // Each column within a row becomes one view model. Task.WhenAll returns the
                // results in column-group order, so row 1 in the example yields an array of two,
                // for columns 1 and 2.
                var tasks = group.GroupBy(d => d.Column)
                    .Select(this.geometryDefinitionViewModelFactory.CreateForTypologyGroupAsync);

                groupViewModels.Add(await Task.WhenAll(tasks));
            }

            // create predefined groups at the end
            var predefinedGroup = await this.CreatePredefinedGroup(codeTypeViewModel);

            return new GeometryDefinitionsViewModel(groupViewModels, predefinedGroup);
        }

        /// <summary>
        /// The three definitions are awaited one at a time and returned in a fixed order: all
        /// geometries, all timber, then seismic. Only the seismic definition depends on the
        /// code-type view model.
        /// </summary>
        private async Task<IGeometryDefinitionViewModel[]> CreatePredefinedGroup(ICodeTypeViewModel codeTypeViewModel)
        {
            var allGeometriesDefinition = await geometryDefinitionViewModelFactory.CreateAllGeometriesAsync();
            var allTimberDefinition = await geometryDefinitionViewModelFactory.CreateAllTimberAsync();
            var allSeismicGeometryDefinition = await geometryDefinitionViewModelFactory.CreateAllSeismicAsync(codeTypeViewModel);
            return [allGeometriesDefinition, allTimberDefinition, allSeismicGeometryDefinition];
        }
    }
}
