/*
 * Turns one connection's data model and a list of requested section descriptors into a single HTML
 * report string. The async build method first rebuilds a connection model from the data contract.
 * It then creates culture-bound resource providers, a code reference manager, a table manager
 * provider and an image provider, all tied to the header's design code and code edition. These,
 * together with the injected services, go to one section factory. The factory turns each requested
 * section into a section object added to a builder, which then renders the HTML.
 */
using CI.Common.BlobStorage;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using CI.K2Solver;
using SyneLin.Common;
using SyneLin.Connections.Model;
using SyneLin.MPRL;
using SyneLin.WsLibCssService;
using PrideZa.Diagnostics;
using PrideZa.Connections.PresentationLogic.Factories;
using PrideZa.Connections.Report.Builders;
using PrideZa.Connections.Report.Factories;
using PrideZa.Connections.Report.Formulas;
using PrideZa.Connections.Report.Images;
using PrideZa.Connections.Report.Providers;
using PrideZa.Connections.Report.Sections;
using PrideZa.Connections.Report.Tables;
using PrideZa.ConnectionBasicTypes.SharedSettings;
using PrideZa.ConnectionChecks.ConnectionPlugIn.Service;
using PrideZa.Models.Connection;
using PrideZa.Public;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Factory;
using PrideZa.SteelCommon.Translations.Providers;
using PrideZa.Connections.AppProfile;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.License.Seat;
using SyneLin.ConnectionCalculator.FireDesign;
using ConModeler.ConnectionPlugIn;
using CI.StructModel.CodeEditions;
using ConnectionHeaderData = ConModeler.ConnectionPlugIn.ConnectionHeaderData;
using PrideZa.Services.GalleryProvider.Services;
using PrideZa.Connections.PresentationLogic.ViewModels;
using PrideZa.Elteza.ConnectionsClient;

namespace PrideZa.Connections.Report
{
    public class ConnectionReportService : IConnectionReportService
    {
        #region Private fields

        /// <summary>
        /// These five fields are not readonly, but the shown code assigns them only in the
        /// constructor and passes them unchanged to the section factory on every build.
        /// </summary>
        private IGalleryProviderService galleryProviderService;
        private IConnectionDrawingSetupFactory connectionDrawingSetupFactory;
        private ICheckSetupDataFactory checkSetupDataFactory;
        private ICustomViewportSettingsFactory customViewportSettingsFactory;
        private IViewportSettingsStrategyFactory viewportSettingsStrategyFactory;
        private IEltezaService eltezaService;
        /// <summary>
        /// Used, with the general settings, seat status provider and app capabilities, only by
        /// CreateConnectionModel when constructing the connection wrapper.
        /// </summary>
        private readonly ISharedSettingsProvider sharedSettingsProvider;
        private readonly ISettings<GeneralSettings> generalSettings;
        private readonly ISectionTitleProvider sectionTitleProvider;
        private readonly ISeatStatusProvider seatStatusProvider;
        private readonly IConnectionAppCapabilities connectionAppCapabilities;

        /// <summary>
        /// One static logger serves all instances; each build pushes its own named operation onto
        /// it.
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.report.svc.conreportsvc", LoggerCreationOptions.AddGlobalContext);

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionReportService"/> class.
        /// </summary>
        public ConnectionReportService(
            ISharedSettingsProvider sharedSettingsProvider,
            ISettings<GeneralSettings> generalSettings,
            IGalleryProviderService galleryProviderService,
            IConnectionDrawingSetupFactory connectionDrawingSetupFactory,
            ICheckSetupDataFactory checkSetupDataFactory,
            ICustomViewportSettingsFactory customViewportSettingsFactory,
            IViewportSettingsStrategyFactory viewportSettingsStrategyFactory,
            IEltezaService eltezaService,
            ISectionTitleProvider sectionTitleProvider,
            ISeatStatusProvider seatStatusProvider,
            IConnectionAppCapabilities connectionAppCapabilities)
        {
            this.galleryProviderService = galleryProviderService;
            this.connectionDrawingSetupFactory = connectionDrawingSetupFactory;
            this.checkSetupDataFactory = checkSetupDataFactory;
            this.customViewportSettingsFactory = customViewportSettingsFactory;
            this.viewportSettingsStrategyFactory = viewportSettingsStrategyFactory;
            this.eltezaService = eltezaService;
            this.sharedSettingsProvider = sharedSettingsProvider;
            this.generalSettings = generalSettings;
            this.sectionTitleProvider = sectionTitleProvider;
            this.seatStatusProvider = seatStatusProvider;
            this.connectionAppCapabilities = connectionAppCapabilities;
        }

        public async Task<string> BuildReportHtmlAsync(
            IConnectionDataModel data,
            IEnumerable<ItemSection> sections,
            IBlobStorage storage,
            IBlobStorage galleryStorage,
            CultureInfo cultureInfo,
            IMprlManager mprlManager,
            IConFemSolverService conFemSolverService,
            ConnectionHeaderData.AnalysisCheckType analysisType,
            CheckResultsData resultsData,
            ReportSetupData reportSetupData,
            ICodeReferenceFactory codeReferenceFactory,
            IReportImageSource imageSource,
            ISteelSettingsProvider steelSettingsProvider,
            ISymbolExplanationCollector symbolExplanationCollector,
            IBriefSectionDataCollector briefSectionDataCollector,
            TypeReport reportType,
            CancellationToken cancellationToken)
        {
            // `using var` keeps the operation scope open until the method returns, so it also
            // covers the awaited HTML build at the end.
            using var operationContext = ideaLogger.PushOperation("BuildReportHtml()");
            // Checking here, before any model or provider is created, means a request cancelled in
            // advance does no work; after this, cancellation is observed only through the token
            // passed to the builder.
            cancellationToken.ThrowIfCancellationRequested();

            // The design code and code edition read here select the code reference provider, code
            // object factory and table managers below, so all of them follow the same header.
            var codeType = data.DataContract.HeaderData.DesignCode;
            var connectionId = data.DataContract.HeaderData.ConnectionID;
            var codeEdition = data.DataContract.HeaderData.CodeEditionData;

            var explanationsManager = new ExplanationsResourceProvider(cultureInfo);
            var connectionCheckResourceManager = new ConnectionChecksResourceProvider(cultureInfo);
            var stuff = new SharedSettingsResourceProvider(cultureInfo);
            var checkDetails = new CheckResultDetailsResourceProvider(cultureInfo);
            // The model is built once and shared by the image provider, the section factory and
            // the brief collector, so every section and the brief data describe the same instance.
            var connectionModel = CreateConnectionModel(data, mprlManager, conFemSolverService, analysisType);
            var codeReferenceProvider = codeReferenceFactory.GetCodeReferenceProvider(codeType, data.DataContract.HeaderData.CodeEditionData, cultureInfo);
            CodeObjFactory codeObjFactory = new(codeType, codeReferenceProvider, explanationsManager, checkDetails, connectionCheckResourceManager, stuff, codeEdition);
            // The reference manager comes from the code object factory, so the table manager
            // provider gets the same manager the factory holds.
            var codeReferenceManager = codeObjFactory.GetCodeReferenceManager();
            TableManagerProvider tableManagerProvider = new(codeType, analysisType, steelSettingsProvider, connectionCheckResourceManager, explanationsManager, cultureInfo, codeReferenceProvider, codeEdition, codeReferenceManager);
            var reportImageProvider = imageSource.CreateProvider(connectionModel, data, analysisType, steelSettingsProvider, cultureInfo);
            // The builder only collects sections here; nothing is rendered until BuildAsync is
            // awaited.
            var itemSectionBuilder = ItemSectionBuilder.Create();

            ReportSectionFactory reportSectionFactory = new(
                cultureInfo,
                connectionCheckResourceManager,
                connectionModel,
                analysisType,
                resultsData,
                reportSetupData,
                codeObjFactory,
                storage,
                galleryStorage,
                tableManagerProvider,
                connectionId,
                steelSettingsProvider,
                symbolExplanationCollector,
                data,
                reportType,
                galleryProviderService,
                connectionDrawingSetupFactory,
                checkSetupDataFactory,
                customViewportSettingsFactory,
                viewportSettingsStrategyFactory,
                eltezaService,
                sectionTitleProvider,
                reportImageProvider);

            // Sections are created and added in the order the caller enumerates them, and the
            // sequence is enumerated once; an empty sequence adds nothing, but the builder is
            // still asked to build.
            foreach (var section in sections)
            {
                itemSectionBuilder.AddSection(reportSectionFactory.Create(section));
            }

            // The collector is optional and skipped when null. It runs before the HTML is built,
            // so brief data are recorded even if that build is later cancelled or fails, and
            // whether or not any sections were requested.
            briefSectionDataCollector?.Add(data.Id, analysisType, connectionModel, resultsData, data.DataContract.HeaderData.CodeEditionData);

            // This is the only cancellation point after the initial check.
            string html = await itemSectionBuilder.BuildAsync(cancellationToken);
            return html;
        }

        /// <summary>
        /// Wraps the data contract in a ConnectionInProject, with the header's node id and the
        /// injected settings, seat status and capability services, and returns only its connection
        /// model; several constructor arguments are passed as null.
        /// </summary>
        private IConnectionModel CreateConnectionModel(IConnectionDataModel data, IMprlManager mprlManager, IConFemSolverService conFemSolverService, ConnectionHeaderData.AnalysisCheckType analysisType)
        {
            // The wrapper is disposed when this method returns, right after its model has been
            // read, so callers receive the model and never the wrapper.
            using var connectionInProject = new ConnectionInProject(
                mprlManager, 
                null, 
                conFemSolverService, 
                null,
                null, 
                data.DataContract, 
                data.DataContract.HeaderData.NodeId, 
                data,
                sharedSettingsProvider,
                this.generalSettings,
                this.seatStatusProvider,
                connectionAppCapabilities,
                analysisType);
            return connectionInProject.GetModel().ConnectionModel;
        }
    }
}
