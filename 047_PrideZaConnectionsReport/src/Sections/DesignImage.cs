/*
 * Renders one standard viewport picture of the connection as an HTML fragment. A viewport strategy
 * built from the given settings drives a design image request, and the image provider draws it.
 * The storage service then saves it, and the saved path is wrapped in left-aligned HTML. When no
 * path comes back, the section yields an empty string.
 */
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Factories;
using PrideZa.Connections.Report.Helpers;
using PrideZa.Connections.Report.Images;
using PrideZa.Connections.Report.Services;
using ConModeler.ConnectionPlugIn;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Connections.Report.Sections;

internal class DesignImage : IReportSection
{
    private readonly string connItemName;

    private readonly string viewName;

    private readonly IReportImageProvider imageProvider;

    private readonly IImageStorageService imageStorageService;

    private readonly StandardViewportSettings viewportSettings;

    private readonly IViewportSettingsStrategyFactory viewportSettingsStrategyFactory;

    public DesignImage(
        string connItemName,
        string viewName,
        IReportImageProvider imageProvider,
        IImageStorageService imageStorageService,
        StandardViewportSettings viewportSettings,
        IViewportSettingsStrategyFactory viewportSettingsStrategyFactory
    )
    {
        this.connItemName = connItemName;
        this.viewName = viewName;
        this.imageProvider = imageProvider;
        this.imageStorageService = imageStorageService;
        this.viewportSettings = viewportSettings;
        this.viewportSettingsStrategyFactory = viewportSettingsStrategyFactory;
    }
    public async Task<string> BuildAsync(CancellationToken cancellationToken)
    {
        var strategy = this.viewportSettingsStrategyFactory.Create(this.viewportSettings);
        // A fresh, default ConnectionDrawingSetup is passed, so no per-item drawing options apply.
        // The gallery section, by contrast, builds one from each settings item.
        var request = new DesignImageRequest(
            this.viewportSettings.Name,
            this.viewportSettings.Format,
            strategy,
            new ConnectionDrawingSetup()
        );

        var stream = await this.imageProvider.GetDesignImageAsync(request, cancellationToken);

        // The display size is read only when the provider returned a stream. Otherwise it stays
        // null and is passed on as null.
        var displaySize = stream != null ? ImageHtmlHelper.ReadDisplaySize(stream, this.viewportSettings) : null;

        var imagePath = this.imageStorageService.SaveImage(request, stream);

        // The caption joins item and view with a comma. For example, connItemName "C1" and
        // viewName "Top" give "C1, Top".
        return imagePath is null
            ? string.Empty
            : ImageHtmlHelper.BuildHtmlOutput(
                this.connItemName + ", " + this.viewName,
                imagePath,
                TextAlignment.Left,
                displaySize
            );
    }
}
