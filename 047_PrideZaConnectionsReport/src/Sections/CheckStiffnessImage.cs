/*
 * Renders one stiffness chart per stiffness result and embeds each in the HTML with a caption. For
 * every item, in the collection's own order, BuildAsync builds a request named from the image
 * settings plus a 1-based index, then awaits the chart from the image provider. It passes the
 * image to the storage service and writes an img tag followed by a localized caption. The awaits
 * sit inside the loop, so images are produced one after another, never in parallel.
 */
namespace PrideZa.Connections.Report.Sections
{
  using ConModeler.ConnectionPlugIn;
  using PrideZa.Connections.Report.DTOs;
  using PrideZa.Connections.Report.Images;
  using PrideZa.Connections.Report.Services;
  using PrideZa.Diagnostics;
  using PrideZa.ReportTools;
  using PrideZa.SteelCommon.Translations.Providers;
  using System.Collections.Generic;
  using System.Text;
  using System.Threading;
  using System.Threading.Tasks;

  /// <summary>
  /// Represents a report section that generates stiffness diagram images for check results.
  /// </summary>
  internal class CheckStiffnessImage : IReportSection

  {
    /// <summary>
    /// Its enumeration order fixes both the image numbering and the order of charts in the report.
    /// </summary>
    private readonly ICollection<StiffnessChekData> dataSource;
    private readonly IReportImageProvider imageProvider;
    private readonly IImageStorageService imageStorageService;
    private readonly Image2DSettings image2DSettings;
    private readonly IConnectionChecksResourceProvider connectionChecksResourceProvider;
    /// <summary>
    /// Static, so every instance logs under the same category.
    /// </summary>
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.report.sections.checkstiffnessimage");

    /// <summary>
    /// Initializes a new instance of the <see cref="CheckStiffnessImage"/> class.
    /// </summary>
    /// <param name="dataSource">The stiffness check result data source.</param>
    /// <param name="imageProvider">The image provider for generating images.</param>
    /// <param name="imageStorageService">The service for saving images.</param>
    /// <param name="image2DSettings">The 2D image settings.</param>
    /// <param name="connectionChecksResourceProvider">The resource provider for localization.</param>
    public CheckStiffnessImage(
          ICollection<StiffnessChekData> dataSource,
          IReportImageProvider imageProvider,
          IImageStorageService imageStorageService,
          Image2DSettings image2DSettings,
          IConnectionChecksResourceProvider connectionChecksResourceProvider)
    {
      this.dataSource = dataSource;
      this.imageProvider = imageProvider;
      this.imageStorageService = imageStorageService;
      this.image2DSettings = image2DSettings;
      this.connectionChecksResourceProvider = connectionChecksResourceProvider;
    }

    /// <summary>
    /// Builds the stiffness check images report.
    /// </summary>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A task that represents the asynchronous operation with the HTML string containing all stiffness images.</returns>
    public async Task<string> BuildAsync(CancellationToken cancellationToken)
    {
      // The count falls back to 0 for a null source, so this debug line runs before the null check
      // without failing.
      ideaLogger.LogDebug("Creating stiffness image section report for {Count} items", this.dataSource?.Count ?? 0);

      // No data means no section: the caller gets an empty string rather than an empty wrapper.
      if (this.dataSource == null || this.dataSource.Count == 0)
      {
        return string.Empty;
      }

      var stringBuilder = new StringBuilder();
      // 1-based counter used to name each image and to identify items in the debug log.
      var index = 1;
      foreach (var data in this.dataSource)
      {
        ideaLogger.LogDebug("Creating stiffness image for item {Index}", index);

        var title = GetDataTitle(data);

        // Example: settings named "Stiff" make the requests "Stiff1", "Stiff2" and so on, one per
        // item; every image uses the same format, width and height from the settings.
        var request = new StiffnessChartImageRequest(
          $"{this.image2DSettings.Name}{index}",
          this.image2DSettings.Format,
          data,
          title,
          this.image2DSettings.Width,
          this.image2DSettings.Height);

        // The cancellation token reaches only the image provider; a null path from storage becomes
        // an empty string, so an img tag is still written.
        var path = this.imageStorageService.SaveImage(request, await this.imageProvider.GetStiffnessChartImageAsync(request, cancellationToken)) ?? string.Empty;

        stringBuilder.AppendLine(
          ProtocolHelpers.WriteImg(path, title, string.Empty, this.image2DSettings.Width.ToString(), this.image2DSettings.Height.ToString()));

        // Caption is the "StiffnessDiagram" resource with the title in its {0} slot, then a comma
        // and the load case; for title "N - δ" and load case LC1 it ends with "N - δ" formatted
        // in, followed by ", LC1".
        stringBuilder.AppendFormat(
          "<br /><span>{0}</span> <br />",
          string.Format(
              this.connectionChecksResourceProvider.GetString("StiffnessDiagram"),
              title) + ", " + data.LoadCase);
        
        index++;
      }

      return stringBuilder.ToString();
    }

    /// <summary>
    /// Picks the chart title from the load component: axial force Fx pairs N with deformation, and
    /// each moment component pairs with its rotation.
    /// </summary>
    private static string GetDataTitle(StiffnessChekData data) =>
        data.ComponentId switch
        {
          StiffnessChekData.LoadComponent.Fx => "N - δ",
          StiffnessChekData.LoadComponent.Mx => "Mx - ϕ",
          StiffnessChekData.LoadComponent.My => "My - ϕy",
          StiffnessChekData.LoadComponent.Mz => "Mz - ϕz",
        };
  }
}
