/*
 * Selects one buckling shape from the check results and renders its image, with an optional 2D
 * legend, as a centred HTML block with a caption. BuildAsync returns an empty string when the
 * analysis type does not support buckling or when no buckling results exist. Otherwise it picks a
 * shape and requests its image from the image provider. The storage service saves the image and
 * returns a main path and an optional 2D path, which BuildHtmlOutput turns into markup. The
 * fetched image result is measured and saved before BuildAsync returns and disposes it.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CI.Common;
using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Factories;
using PrideZa.Connections.Report.DTOs;
using PrideZa.Connections.Report.Images;
using PrideZa.Connections.Report.Services;
using PrideZa.ReportTools;

namespace PrideZa.Connections.Report.Sections
{
	/// <summary>
	/// Report section with extreme buckling image.
	/// </summary>
	internal class CheckBucklingImage : IReportSection
	{
		private readonly string titleResource;
		private readonly CheckResultsData results;
		private readonly ConnectionHeaderData.AnalysisCheckType analysisType;
		private readonly IReportImageProvider imageProvider;
		private readonly IImageStorageService imageStorageService;
		private readonly StandardViewportSettings viewportSettings;
		private readonly IViewportSettingsStrategyFactory viewportSettingsStrategyFactory;
		private readonly Image2DSettings image2DSettings;

		public CheckBucklingImage(
			string titleResource,
			CheckResultsData results,
			ConnectionHeaderData.AnalysisCheckType analysisType,
			IReportImageProvider imageProvider,
			IImageStorageService imageStorageService,
			StandardViewportSettings viewportSettings,
			IViewportSettingsStrategyFactory viewportSettingsStrategyFactory,
			Image2DSettings image2DSettings)
		{
			this.titleResource = titleResource;
			this.results = results;
			this.analysisType = analysisType;
			this.imageProvider = imageProvider;
			this.imageStorageService = imageStorageService;
			this.viewportSettings = viewportSettings;
			this.viewportSettingsStrategyFactory = viewportSettingsStrategyFactory;
			this.image2DSettings = image2DSettings;
		}

		public async Task<string> BuildAsync(CancellationToken cancellationToken)
		{
			if (!ConnectionHeaderDataExtensions.IsBucklingAnalysisSupported(analysisType))
				return string.Empty;

			// The null-conditional chain yields null when either results or its Bucklings map is
			// null, so both cases and an empty map produce no section.
			var bucklingDataFilter = results?.Bucklings?.Values.ToList();
			if (results == null || bucklingDataFilter == null || bucklingDataFilter.Count == 0)
				return string.Empty;

			// The lowest positive coefficient is chosen, and the highest one only when none is
			// positive: for {-2.0, 3.5, 1.2}, MinBy over {3.5, 1.2} gives 1.2; for {-2.0, -0.5},
			// MaxBy gives -0.5.
			var positiveBucklings = bucklingDataFilter.Where(x => x.BuckligLoadCoefficient > 0);
			var bucklingData = positiveBucklings.Any()
				? positiveBucklings.MinBy(x => x.BuckligLoadCoefficient)
				: bucklingDataFilter.MaxBy(x => x.BuckligLoadCoefficient);

			if (bucklingData == null)
				return string.Empty;

			// The shape is identified by its load case id and shape index. The viewport strategy
			// is created from the same settings whose name and format are passed, and this request
			// is later handed to SaveResultImage as well.
			var imageRequest = new BucklingImageRequest(
				viewportSettings.Name,
				viewportSettings.Format,
				image2DSettings,
				viewportSettingsStrategyFactory.Create(viewportSettings),
				results,
				bucklingData.LoadCaseId,
				bucklingData.ShapeInx);

			// A null result means there is no image to show, and the section is then omitted
			// entirely.
			using var result = await imageProvider.GetBucklingImageAsync(imageRequest, cancellationToken);
			if (result == null)
				return string.Empty;

			// The display size is nullable and is passed on to WriteImg for the main image only.
			var displaySize = ImageHtmlHelper.ReadDisplaySize(result.Image, viewportSettings);
			var (imgPath, imgPath2D) = imageStorageService.SaveResultImage(imageRequest, result);

			return BuildHtmlOutput(bucklingData, imgPath, imgPath2D, titleResource, displaySize);
		}

		/// <summary>
		/// Writes nested divs around a one-row, grid-free table. The caption is the title, a comma,
		/// and the HTML-encoded load case name, so title "Buckling" with case "LC1" gives
		/// "Buckling, LC1". It is used both as the image caption and as text below the table.
		/// </summary>
		private static string BuildHtmlOutput(BucklingCheckData bucklingData, string imgPath, string imgPath2D, string titleResource, System.Drawing.Size? displaySize)
		{
			// A missing load case name becomes empty, which leaves the caption ending in ", ".
			var loadCase = bucklingData.LoadCase ?? string.Empty;
			var caption = titleResource + ", " + ProtocolHelpers.HtmlEncode(loadCase);

			var builder = new StringBuilder();
			builder.AppendLine("<div class=\"image\">");
			builder.AppendLine("<div class='nobreak'>");
			builder.AppendLine("<table align='center' class=\"nogrid\">");
			builder.AppendLine("<tr>");
			builder.AppendFormat("<td>{0}</td>\r\n", ImageHtmlHelper.WriteImg(imgPath, caption, displaySize));

			// A second cell, labelled "Legend", is added only when the storage service returned a
			// 2D image path.
			if (!imgPath2D.IsNullOrEmpty())
			{
				builder.AppendFormat("<td>{0}</td>\r\n", ProtocolHelpers.WriteImg(imgPath2D, "", "Legend", "", ""));
			}

			builder.AppendLine("</tr>");
			builder.Append("</table>");
			builder.AppendFormat("<br /><span>{0}</span> <br/>", caption);
			builder.AppendLine("</div>");
			builder.AppendLine("</div>");

			return builder.ToString();
		}
	}
}
