using System.Drawing.Imaging;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Strategies;
using PrideZa.Connections.Report.DTOs;

namespace PrideZa.Connections.Report.Images;

/// <summary>A picture of the report: its name (the file name it is stored under) and its format.</summary>
public abstract record ReportImageRequest(string? Name, ImageFormat Format);

/// <summary>A result picture with, for the 2D results, the settings of its legend (none for 3D pictures).</summary>
public abstract record ResultImageRequest(string? Name, ImageFormat Format, Image2DSettings? Image2DSettings)
	: ReportImageRequest(Name, Format);

/// <summary>A picture of the connection's design (its members, plates and operations) in the view the strategy gives.</summary>
public record DesignImageRequest(string? Name, ImageFormat Format, IViewportSettingsStrategy ViewportSettingsStrategy, ConnectionDrawingSetup DrawingSetup)
	: ReportImageRequest(Name, Format);

/// <summary>A picture of the part of the connection inside a clipping box.</summary>
public record ClippingBoxImageRequest(string? Name, ImageFormat Format, ViewportSettings ViewportSettings, ConnectionDrawingSetup DrawingSetup, ClippingBoxData ClippingBox)
	: ReportImageRequest(Name, Format);

/// <summary>A picture of the check results of one load case in the presentation given.</summary>
public record CheckImageRequest(
	string? Name,
	ImageFormat Format,
	Image2DSettings? Image2DSettings,
	IViewportSettingsStrategy ViewportSettingsStrategy,
	CheckResultsData CheckResults,
	int LoadCaseId,
	eResultNodesElements ResultNodesElements,
	eSelectedPresentation SelectedPresentation)
	: ResultImageRequest(Name, Format, Image2DSettings);

/// <summary>A picture of the gallery drawn with its saved drawing and check setup (a 3D scene, or the 2D scene).</summary>
public record GalleryResultImageRequest(
	string? Name,
	ImageFormat Format,
	Image2DSettings? Image2DSettings,
	IViewportSettingsStrategy ViewportSettingsStrategy,
	ConnectionDrawingSetup DrawingSetup,
	CheckSetupData CheckSetup,
	bool isScene2D)
	: ResultImageRequest(Name, Format, Image2DSettings)
{
	public bool IsScene2D => isScene2D;
}

/// <summary>A picture of one buckling shape of one load case.</summary>
public record BucklingImageRequest(
	string? Name,
	ImageFormat Format,
	Image2DSettings? Image2DSettings,
	IViewportSettingsStrategy ViewportSettingsStrategy,
	CheckResultsData CheckResults,
	int LoadCaseId,
	int ShapeIndex)
	: ResultImageRequest(Name, Format, Image2DSettings);

/// <summary>The chart of a joint's stiffness (load against deformation).</summary>
public record StiffnessChartImageRequest(string? Name, ImageFormat Format, StiffnessChekData Data, string Title, int Width, int Height)
	: ReportImageRequest(Name, Format);
