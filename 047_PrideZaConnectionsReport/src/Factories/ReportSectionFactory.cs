/*
 * Builds the section object for each item section of a connection report, choosing by
 * ItemSectionType. Each constructor is handed the subset of the shared connection model, results,
 * report setup, code objects, table managers, explanation collector and picture services it takes.
 * Header data, loads, forces and beams are read from the data contract at each Create call.
 * Picture sections get settings made fresh per call: a view named "{Type}_{ViewType}" at the
 * section's size, and a legend with "_Legend" added at a fixed 200 by 500. The stiffness chart's
 * settings are named by the type alone and take the section's size. All pictures go through one
 * ImageStorageService over the report storage.
 */
using System;
using System.Globalization;
using System.Linq;
using CI.Common.BlobStorage;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes.SharedSettings;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Factories;
using PrideZa.Connections.Report.DTOs;
using PrideZa.Connections.Report.Helpers;
using PrideZa.Connections.Report.Images;
using PrideZa.Connections.Report.Providers;
using PrideZa.Connections.Report.Sections;
using PrideZa.Connections.Report.Services;
using PrideZa.Connections.Report.Tables;
using PrideZa.Elteza.ConnectionsClient;
using PrideZa.Elteza.ConnectionsClient.Models;
using PrideZa.Models.Connection;
using PrideZa.Services.GalleryProvider.Services;
using PrideZa.SteelCommon.Translations.Providers;
using SyneLin.Connections.Model;

namespace PrideZa.Connections.Report.Factories;

/// <summary>
/// Turns each requested section of a connection's report into its section object, all bound to the same connection
/// model, results, report setup, code objects, table managers and picture services. The pictures are stored in the
/// report's storage, in the folder of the connection.
/// </summary>
public class ReportSectionFactory
{
	private readonly CultureInfo cultureInfo;
	private readonly IConnectionChecksResourceProvider checks;
	private readonly IConnectionModel connectionModel;
	private readonly ConnectionHeaderData.AnalysisCheckType analysisType;
	private readonly CheckResultsData resultsData;
	private readonly ReportSetupData reportSetupData;
	private readonly ICodeObjFactory codeObjFactory;
	/// <summary>
	/// Kept apart from the report storage and handed only to the two gallery sections; the report
	/// storage itself is held only inside imageStorageService.
	/// </summary>
	private readonly IBlobStorage galleryStorage;
	private readonly ITableManagerProvider tableManagerProvider;
	/// <summary>
	/// Used twice: as the folder name of the stored pictures and as an argument to the Elteza
	/// anchor section.
	/// </summary>
	private readonly Guid connectionId;
	private readonly ISteelSettingsProvider steelSettingsProvider;
	private readonly ISymbolExplanationCollector symbolExplanationCollector;
	private readonly IConnectionDataModel data;
	private readonly TypeReport reportType;
	private readonly IGalleryProviderService galleryProviderService;
	private readonly IConnectionDrawingSetupFactory connectionDrawingSetupFactory;
	private readonly ICheckSetupDataFactory checkSetupDataFactory;
	private readonly ICustomViewportSettingsFactory customViewportSettingsFactory;
	private readonly IViewportSettingsStrategyFactory viewportSettingsStrategyFactory;
	private readonly IEltezaService eltezaService;
	private readonly ISectionTitleProvider sectionTitleProvider;
	private readonly IReportImageProvider imageProvider;
	private readonly IImageStorageService imageStorageService;
	/// <summary>
	/// One instance per factory, so the bolt, preloaded bolt, anchor and anchor-in-compression
	/// sections it builds all share it.
	/// </summary>
	private readonly IImagesForRowsProvider imagesForRowsProvider = new ImagesForRowsProvider();

	public ReportSectionFactory(
		CultureInfo cultureInfo,
		IConnectionChecksResourceProvider connectionChecksResourceProvider,
		IConnectionModel connectionModel,
		ConnectionHeaderData.AnalysisCheckType analysisType,
		CheckResultsData resultsData,
		ReportSetupData reportSetupData,
		ICodeObjFactory codeObjFactory,
		IBlobStorage storage,
		IBlobStorage galleryStorage,
		ITableManagerProvider tableManagerProvider,
		Guid connectionId,
		ISteelSettingsProvider steelSettingsProvider,
		ISymbolExplanationCollector symbolExplanationCollector,
		IConnectionDataModel data,
		TypeReport reportType,
		IGalleryProviderService galleryProviderService,
		IConnectionDrawingSetupFactory connectionDrawingSetupFactory,
		ICheckSetupDataFactory checkSetupDataFactory,
		ICustomViewportSettingsFactory customViewportSettingsFactory,
		IViewportSettingsStrategyFactory viewportSettingsStrategyFactory,
		IEltezaService eltezaService,
		ISectionTitleProvider sectionTitleProvider,
		IReportImageProvider imageProvider)
	{
		this.cultureInfo = cultureInfo;
		this.checks = connectionChecksResourceProvider;
		this.connectionModel = connectionModel;
		this.analysisType = analysisType;
		this.resultsData = resultsData;
		this.reportSetupData = reportSetupData;
		this.codeObjFactory = codeObjFactory;
		this.galleryStorage = galleryStorage;
		this.tableManagerProvider = tableManagerProvider;
		this.connectionId = connectionId;
		this.steelSettingsProvider = steelSettingsProvider;
		this.symbolExplanationCollector = symbolExplanationCollector;
		this.data = data;
		this.reportType = reportType;
		this.galleryProviderService = galleryProviderService;
		this.connectionDrawingSetupFactory = connectionDrawingSetupFactory;
		this.checkSetupDataFactory = checkSetupDataFactory;
		this.customViewportSettingsFactory = customViewportSettingsFactory;
		this.viewportSettingsStrategyFactory = viewportSettingsStrategyFactory;
		this.eltezaService = eltezaService;
		this.sectionTitleProvider = sectionTitleProvider;
		this.imageProvider = imageProvider;
		// The storage itself is not kept. The folder name is the Guid in "D" form, 32 hex digits
		// in 8-4-4-4-12 groups joined by hyphens.
		this.imageStorageService = new ImageStorageService(storage, connectionId.ToString("D"));
	}

	/// <summary>
	/// Read through data on each access rather than held here, so every Create sees whatever
	/// contract data currently holds.
	/// </summary>
	private ConnectionDataContract Contract => data.DataContract;

	/// <summary>The section object of the requested section; null for a kind that is not built (the design materials).</summary>
	public IReportSection? Create(ItemSection section)
	{
		// Read for every section type, though only the two anchor sections take it.
		var codeType = Contract.HeaderData.DesignCode;
		switch (section.Type)
		{
			case ItemSectionType.ItemChapterTitle:
				// A null or empty title falls back to the connection's name from the header data.
				return new ItemChapterTitle(checks, string.IsNullOrEmpty(section.Title) ? Contract.HeaderData.Name : section.Title);
			case ItemSectionType.DesignHeader:
				return new DesignHeader(checks);
			case ItemSectionType.DesignImage:
				// Viewport(section) is called anew for each section, so for a view type
				// "Isometric" this section's view is named "DesignImage_Isometric".
				return new DesignImage(Contract.HeaderData.Name, section.Title, imageProvider, imageStorageService, Viewport(section), viewportSettingsStrategyFactory);
			case ItemSectionType.DesignGalleryImage:
				return new DesignGalleryImage(galleryStorage, galleryProviderService, imageProvider, imageStorageService, connectionDrawingSetupFactory, customViewportSettingsFactory, viewportSettingsStrategyFactory, data);
			case ItemSectionType.DesignMembersForcesAndSupports:
				// The capacity design flag comes from the section itself, not from the factory's
				// shared state.
				return new DesignMembersForcesAndSupports(cultureInfo, checks, connectionModel, section.IsCapacityDesign);
			case ItemSectionType.LateralTorsionalRestraint:
				return new LateralTorsionalRestraint(cultureInfo, connectionModel, checks);
			case ItemSectionType.LoadEffects:
				// Only this section takes the contract's loads, forces and beams, beside the
				// connection model, the analysis type and the title provider.
				return new LoadEffects(cultureInfo, Contract.Loads, Contract.Forces, Contract.Beams, connectionModel, analysisType, section.CheckEquilibrium, sectionTitleProvider, checks);
			case ItemSectionType.CheckHeader:
				return new CheckHeader(checks, resultsData);
			case ItemSectionType.CheckSummary:
				return new CheckSummary(cultureInfo, checks, resultsData, tableManagerProvider);
			case ItemSectionType.CheckImage:
				// Besides its view, a result picture gets a 2D legend named like the view plus
				// "_Legend", e.g. "CheckImage_Isometric_Legend". The legend is drawn at 200 by
				// 500, whatever size the section asks for.
				return new CheckImage(section.Title, resultsData, section.ResultNodesElements, section.SelectedPresentation, imageProvider, imageStorageService, Viewport(section), viewportSettingsStrategyFactory, Legend(section));
			case ItemSectionType.CheckGalleryImage:
				return new CheckGalleryImage(cultureInfo, galleryStorage, galleryProviderService, imageProvider, imageStorageService, connectionDrawingSetupFactory, checkSetupDataFactory, customViewportSettingsFactory, viewportSettingsStrategyFactory, data);
			case ItemSectionType.CheckPlates:
				// The check sections given codeObjFactory can take a formula generator from it.
				// The local deformation, timber bolt, buckling, stiffness and fatigue sections are
				// built without it.
				return new CheckPlates(cultureInfo, checks, resultsData, analysisType, reportSetupData, codeObjFactory, tableManagerProvider, symbolExplanationCollector, steelSettingsProvider);
			case ItemSectionType.CheckPlatesLocalDeformation:
				return new CheckPlatesLocalDeformation(cultureInfo, checks, resultsData, analysisType, reportSetupData, tableManagerProvider, symbolExplanationCollector);
			case ItemSectionType.CheckBolts:
				return new CheckBolts(cultureInfo, checks, resultsData, analysisType, reportSetupData, codeObjFactory, connectionModel, imagesForRowsProvider, tableManagerProvider, symbolExplanationCollector);
			case ItemSectionType.CheckPreloadedBolts:
				return new CheckPreloadedBolts(cultureInfo, checks, resultsData, analysisType, reportSetupData, codeObjFactory, connectionModel, imagesForRowsProvider, tableManagerProvider, symbolExplanationCollector);
			case ItemSectionType.CheckTimberBolts:
				return new CheckTimberBolts(cultureInfo, checks, resultsData, analysisType, reportSetupData, tableManagerProvider, symbolExplanationCollector);
			case ItemSectionType.CheckAnchors:
				// Both anchor sections share the images-for-rows provider with the bolt sections
				// and also get the design code read above.
				return new CheckAnchors(cultureInfo, checks, resultsData, analysisType, reportSetupData, codeObjFactory, connectionModel, imagesForRowsProvider, tableManagerProvider, symbolExplanationCollector, codeType);
			case ItemSectionType.CheckAnchorsInCompression:
				return new CheckAnchorsInCompression(cultureInfo, checks, resultsData, analysisType, reportSetupData, codeObjFactory, connectionModel, imagesForRowsProvider, tableManagerProvider, symbolExplanationCollector, codeType);
			case ItemSectionType.CheckEltezaAnchors:
				// A brief report asks for the short Elteza report; every other report type asks
				// for the detailed one.
				return new CheckEltezaAnchors(cultureInfo, checks, eltezaService, connectionId, reportType == TypeReport.briefReport ? EltezaReportType.Short : EltezaReportType.Detailed, connectionModel);
			case ItemSectionType.CheckPins:
				return new CheckPins(cultureInfo, checks, resultsData, analysisType, reportSetupData, codeObjFactory, tableManagerProvider, symbolExplanationCollector);
			case ItemSectionType.CheckConcreteBlocks:
				return new CheckConcreteBlocks(cultureInfo, checks, resultsData, analysisType, reportSetupData, codeObjFactory, tableManagerProvider, symbolExplanationCollector);
			case ItemSectionType.CheckBasePlatesShear:
				return new CheckBasePlatesShear(cultureInfo, checks, resultsData, analysisType, reportSetupData, codeObjFactory, tableManagerProvider, symbolExplanationCollector);
			case ItemSectionType.CheckBuckling:
				return new CheckBuckling(cultureInfo, checks, resultsData, analysisType, tableManagerProvider);
			case ItemSectionType.CheckBucklingImage:
				// Like CheckImage, the buckling picture gets a view and a legend, and it also
				// takes the analysis type.
				return new CheckBucklingImage(section.Title, resultsData, analysisType, imageProvider, imageStorageService, Viewport(section), viewportSettingsStrategyFactory, Legend(section));
			case ItemSectionType.CheckStiffness:
				return new CheckStiffness(cultureInfo, checks, resultsData, analysisType, reportSetupData, symbolExplanationCollector, reportType);
			case ItemSectionType.CheckStiffnessImage:
				// The stiffness values are copied into a list. When the results or their stiffness
				// dictionary is null, an empty list is passed instead of throwing. The chart
				// settings take the requested width and height through a with copy of the fixed
				// 200 by 500 defaults.
				return new CheckStiffnessImage(resultsData?.Stiffnesess?.Values.ToList() ?? new(), imageProvider, imageStorageService, Chart(section), checks);
			case ItemSectionType.CheckFatigueWelds:
				return new CheckFatigueWelds(cultureInfo, checks, resultsData, analysisType, reportSetupData, symbolExplanationCollector, tableManagerProvider);
			case ItemSectionType.CheckFatigueWeldSections:
				return new CheckFatigueWeldSections(cultureInfo, checks, resultsData, analysisType, reportSetupData, symbolExplanationCollector, tableManagerProvider);
			case ItemSectionType.CheckFatigueSections:
				return new CheckFatigueSections(cultureInfo, checks, resultsData, analysisType, reportSetupData, symbolExplanationCollector, tableManagerProvider);
			// Any section type not listed above returns null here. ItemSectionBuilder.AddSection
			// skips a null section, so such a section adds nothing to the built text.
			default:
				// The design materials (materials and foundation blocks beside a picture) are left out of the build.
				return null;
		}
	}

	/// <summary>The standard view of a picture section, named after the view (e.g. "Isometric") at the size requested.</summary>
	private StandardViewportSettings Viewport(ItemSection section) => new(section.ViewType)
	{
		Name = $"{section.Type}_{section.ViewType}",
		Width = section.Width,
		Height = section.Height,
		CultureInfo = cultureInfo,
	};

	/// <summary>The 2D legend beside a result picture.</summary>
	private Image2DSettings Legend(ItemSection section) => new(cultureInfo, $"{section.Type}_{section.ViewType}_Legend");

	/// <summary>The settings of a chart picture at the size requested.</summary>
	private Image2DSettings Chart(ItemSection section) => new Image2DSettings(cultureInfo, section.Type.ToString()) with
	{
		Width = section.Width,
		Height = section.Height,
	};
}
