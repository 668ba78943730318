using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using CI.Common.BlobStorage;
using CI.K2Solver;
using CI.StructModel.CodeEditions;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes.SharedSettings;
using PrideZa.Connections.Report.Images;
using PrideZa.Models.Connection;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Factory;
using SyneLin.Connections.Model;
using SyneLin.MPRL;

namespace PrideZa.Connections.Report;

/// <summary>What the report is made for: the whole report of the connection, or one section of it shown on its own.</summary>
public enum TypeReport
{
	fullReport,
	briefReport,
	sectionReport,
}

/// <summary>The kinds of section a connection's report is made of.</summary>
public enum ItemSectionType
{
	ItemChapterTitle,
	DesignHeader,
	DesignImage,
	DesignGalleryImage,
	DesignMaterials,
	DesignMembersForcesAndSupports,
	LateralTorsionalRestraint,
	LoadEffects,
	CheckHeader,
	CheckSummary,
	CheckImage,
	CheckGalleryImage,
	CheckPlates,
	CheckPlatesLocalDeformation,
	CheckBolts,
	CheckPreloadedBolts,
	CheckTimberBolts,
	CheckAnchors,
	CheckAnchorsInCompression,
	CheckEltezaAnchors,
	CheckPins,
	CheckConcreteBlocks,
	CheckBasePlatesShear,
	CheckBuckling,
	CheckBucklingImage,
	CheckStiffness,
	CheckStiffnessImage,
	CheckFatigueWelds,
	CheckFatigueWeldSections,
	CheckFatigueSections,
}

/// <summary>
/// One section requested for the report: its kind and, for titles and pictures, its title, the standard view, the
/// presentation of the results and the size of the picture.
/// </summary>
public class ItemSection
{
	public ItemSection(ItemSectionType type)
	{
		Type = type;
	}

	public ItemSectionType Type { get; }

	/// <summary>The title of the section (the item's name for a chapter title, the caption of a picture).</summary>
	public string Title { get; init; } = string.Empty;

	/// <summary>The standard view of a picture.</summary>
	public CI.GraphicModel.ViewType ViewType { get; init; }

	/// <summary>What a check picture shows.</summary>
	public PrideZa.ConnectionBasicTypes.eSelectedPresentation SelectedPresentation { get; init; }

	/// <summary>The results of the nodes or of the elements in a check picture.</summary>
	public DTOs.eResultNodesElements ResultNodesElements { get; init; }

	/// <summary>The picture's size in pixels.</summary>
	public int Width { get; init; } = 500;

	public int Height { get; init; } = 500;

	/// <summary>Whether the loads are checked for equilibrium (load effects section).</summary>
	public bool CheckEquilibrium { get; init; }

	/// <summary>Whether the members are designed by capacity (members, forces and supports section).</summary>
	public bool IsCapacityDesign { get; init; }
}

/// <summary>Collects the data of the brief report (the one-line summary of each connection) while the reports are built.</summary>
public interface IBriefSectionDataCollector
{
	void Add(System.Guid connectionId, ConnectionHeaderData.AnalysisCheckType analysisType, IConnectionModel connectionModel, CheckResultsData resultsData, ICodeEditionData codeEditionData);
}

/// <summary>Builds the HTML check report of one connection from its data and the sections requested.</summary>
public interface IConnectionReportService
{
	Task<string> BuildReportHtmlAsync(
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
		CancellationToken cancellationToken);
}

/// <summary>How the caption of a picture is aligned against the picture.</summary>
public enum TextAlignment
{
	Left,
	Center,
	Right,
}
