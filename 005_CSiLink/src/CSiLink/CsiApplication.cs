/*
 * Adapts the FEA application base to the CSi host by sending selection requests to the FEA model
 * and, when configured, reshaping what the imports return. CsiApplication keeps its constructor
 * flags in fields. ImportSelection chooses between a selection-only import of the chosen members
 * and the base import, and Synchronize delegates to the base class. In both, the Results of the
 * returned models are cleared when nullifyResults is set. CSiBimLink overrides the link's
 * application factory, so the base link builds a CsiApplication that carries the link's
 * NullifyResults, ImportSelectionOnly and ImporterConfiguration values.
 */
using CSiLink.Utils;
using SyneLin.OpenModel;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.Plugin;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimImporter;

using System.Collections.Generic;
using System.Threading.Tasks;
using CSiLink.Services;
using PrideZa.BimLinkHub.FeaLinkSupport;

namespace CSiLink
{
	/// <summary>
	/// Base application class for CSI ETABS
	/// </summary>
	public class CsiApplication : FeaApplication
	{
        private readonly IFeaModel _feaModel;
        private readonly IBimImporter _bimImporter;
        private readonly IBimApiImporter _bimApiImporter;
        /// <summary>
        /// When true, ImportSelection and Synchronize set Results to null on each non-null model
        /// before returning it.
        /// </summary>
        private readonly bool _nullifyResults;
        private readonly bool _importSelectionOnly;
        /// <summary>
        /// May be null, which is the constructor default. Only its SkippedItems is read, through a
        /// null-conditional, so a null configuration passes null skipped items to the
        /// selection-only import.
        /// </summary>
        private readonly BimImporterConfiguration _importerConfiguration;
        private readonly IPluginLogger _logger;

        public CsiApplication(
            string applicationName,
            IPluginLogger logger,
            IProject project,
            IProjectStorage projectStorage,
            IBimImporter bimImporter,
            IBimApiImporter bimApiImporter,
            IPluginHook pluginHook,
            IScopeHook scopeHook,
            IBimUserDataSource userDataSource,
            IFeaModel model,
            TaskScheduler taskScheduler,
            bool nullifyResults = false,
            bool importSelectionOnly = false,
            BimImporterConfiguration importerConfiguration = null) :
            base(applicationName, logger, project, projectStorage, bimImporter, bimApiImporter, pluginHook, scopeHook, userDataSource, taskScheduler)
		{
            _feaModel = model;
            _bimImporter = bimImporter;
            _bimApiImporter = bimApiImporter;
            _nullifyResults = nullifyResults;
            _importSelectionOnly = importSelectionOnly;
            _importerConfiguration = importerConfiguration;
            _logger = logger;
        }

        /// <summary>
        /// Forwards the requested node and member identifiers to the host model's user selection
        /// without filtering them.
        /// </summary>
        protected override void Select(IEnumerable<Identifier<PrideZa.BimApi.IIdeaNode>> nodes, IEnumerable<Identifier<PrideZa.BimApi.IIdeaMember1D>> members)
        {
            _feaModel.SelectUserSelection(nodes, members);
        }

		protected override ModelBIM ImportSelection(CountryCode countryCode, PrideZa.Plugin.RequestedItemsType requestedType) {
			// The selection-only path is taken only when the flag is set and the request is for the
			// user's selection (its substructure); every other request goes through the base import.
			ModelBIM modelBIM = _importSelectionOnly && requestedType == RequestedItemsType.Substructure
				? SelectionOnlyImport.ImportSelectedMembers(_feaModel, _bimApiImporter, _bimImporter, countryCode,
					_importerConfiguration?.SkippedItems, _logger)
				: base.ImportSelection(countryCode, requestedType);
			// A null model is returned unchanged. Otherwise results are cleared after either
			// import path, so the flag also applies to selection-only imports.
			if (_nullifyResults && modelBIM != null)
				modelBIM.Results = null;
			return modelBIM;
		}

		protected override List<ModelBIM> Synchronize(CountryCode countryCode, List<PrideZa.Plugin.BIMItemsGroup> items) {
			// The base synchronization runs first. Results are cleared only afterwards, on each
			// non-null entry, and a null list or null entries pass through unchanged.
			List<ModelBIM> modelBIMs = base.Synchronize(countryCode, items);
			if (_nullifyResults && modelBIMs != null) {
				foreach (var m in modelBIMs) {
					if (m != null) {
						m.Results = null;
					}
				}
			}
			return modelBIMs;
		}
	}

	/// <summary>
	/// Reuse base link behaviour, but create a <see cref="CsiApplication"/> as the application
	/// </summary>
	public class CSiBimLink : McModeFeaBimLink
	{
		#region Constructor

		public CSiBimLink(string applicationName, string projectPath) : base(applicationName, projectPath) { }

		#endregion

		protected override IApplicationBIM CreateAppBim(IPluginLogger logger,
				IBimApiImporter bimApiImporter,
				IPluginHook pluginHook,
				IScopeHook scopeHook,
				IBimUserDataSource userDataSource,
				TaskScheduler taskScheduler,
				IProjectStorage projectStorage,
				IProject projectAdapter, IBimImporter bimImporter,
				IFeaModel model,
				bool highlightSelection = true) {

			// The link's property values are read once, when the application is created; the two
			// flags are then fixed in readonly fields for the application's lifetime.
			return new CsiApplication(ApplicationName, logger, projectAdapter, projectStorage,
				bimImporter, bimApiImporter, pluginHook, scopeHook, userDataSource, model, taskScheduler,
				nullifyResults: NullifyResults, importSelectionOnly: ImportSelectionOnly, importerConfiguration: ImporterConfiguration);
		}
	}
}
