/*
 * Renders the report's design gallery. It loads the stored picture settings for this connection
 * and turns each one into a drawing setup, viewport settings and a viewport strategy. It then gets
 * an image from the image provider, saves it through the storage service and appends one HTML
 * fragment per saved image. Clipping-box items need a matching, non-null clipping box in the
 * connection's data contract, or they are skipped. All other items are drawn as design images. The
 * result joins the fragments in settings order, and it is an empty string when nothing gets saved.
 */
using CI.Common.BlobStorage;
using System.Text;
using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Factories;
using PrideZa.Connections.PresentationLogic.Strategies;
using PrideZa.Connections.Report.Helpers;
using PrideZa.Connections.Report.Images;
using PrideZa.Connections.Report.Services;
using PrideZa.Models.Connection;
using PrideZa.Public;
using PrideZa.Services.GalleryProvider.Models;
using PrideZa.Services.GalleryProvider.Services;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Connections.Report.Sections;

internal class DesignGalleryImage : IReportSection
{
    private readonly IBlobStorage galleryStorage;
    private readonly IGalleryProviderService galleryProviderService;
    private readonly IReportImageProvider imageProvider;
    private readonly IImageStorageService imageStorageService;
    private readonly IConnectionDrawingSetupFactory connectionDrawingSetupFactory;
    private readonly ICustomViewportSettingsFactory customViewportSettingsFactory;
    private readonly IViewportSettingsStrategyFactory viewportSettingsStrategyFactory;
    private readonly IConnectionDataModel connectionDataModel;

    public DesignGalleryImage(
        IBlobStorage galleryStorage,
        IGalleryProviderService galleryProviderService,
        IReportImageProvider imageProvider,
        IImageStorageService imageStorageService,
        IConnectionDrawingSetupFactory connectionDrawingSetupFactory,
        ICustomViewportSettingsFactory customViewportSettingsFactory,
        IViewportSettingsStrategyFactory viewportSettingsStrategyFactory,
        IConnectionDataModel connectionDataModel
    )
    {
        this.galleryStorage = galleryStorage;
        this.galleryProviderService = galleryProviderService;
        this.imageProvider = imageProvider;
        this.imageStorageService = imageStorageService;
        this.connectionDrawingSetupFactory = connectionDrawingSetupFactory;
        this.customViewportSettingsFactory = customViewportSettingsFactory;
        this.viewportSettingsStrategyFactory = viewportSettingsStrategyFactory;
        this.connectionDataModel = connectionDataModel;
    }

    public async Task<string> BuildAsync(CancellationToken cancellationToken)
    {
        // Settings are requested for the Design template in the Report app, keyed by this
        // connection's Id and read from galleryStorage. The cancellation token is not passed to
        // this call.
        var settingsItems = await this.galleryProviderService.GetPictureSettingsItemsAsync(
            GalleryTemplateType.Design,
            GalleryTemplateApp.Report,
            this.connectionDataModel.Id,
            this.galleryStorage
        );

        var output = new StringBuilder();

        foreach (var settings in settingsItems)
        {
            // The same settings item feeds all three factories. Its Id, as a string, goes to the
            // viewport settings factory alongside it.
            ConnectionDrawingSetup connectionDrawingSetup =
                this.connectionDrawingSetupFactory.Create(settings);

            CustomViewportSettings customViewportSettings =
                this.customViewportSettingsFactory.Create(settings, settings.Id.ToString());

            // The strategy is built for every item, but only the design branch below uses it.
            IViewportSettingsStrategy strategy =
                this.viewportSettingsStrategyFactory.Create(customViewportSettings);

            // Both branches assign request, stream and displaySize. This lets the save and HTML
            // steps after the if run the same way for either kind of image.
            ReportImageRequest request;
            System.IO.Stream? stream;
            System.Drawing.Size? displaySize;

            if (connectionDrawingSetup.IsClippingBox)
            {
                // A missing key or a null entry skips the whole item. No image is requested and no
                // HTML is written for it.
                if (
                    !this.connectionDataModel.DataContract.ClippingBox.TryGetValue(
                        connectionDrawingSetup.ActualClippingBoxId,
                        out var clippingBox
                    )
                    || clippingBox == null
                )
                    continue;

                // The file name comes from ImageNameHelper.ClippingBox, built from the viewport
                // settings and the clipping box. The design branch uses
                // customViewportSettings.Name instead.
                var clippingBoxRequest = new ClippingBoxImageRequest(
                    ImageNameHelper.ClippingBox(customViewportSettings, clippingBox),
                    customViewportSettings.Format,
                    customViewportSettings,
                    connectionDrawingSetup,
                    clippingBox
                );
                request = clippingBoxRequest;

                stream = await this.imageProvider.GetClippingBoxImageAsync(
                    clippingBoxRequest,
                    cancellationToken
                );

                // Clipping-box images get their size from ReadStampedDisplaySize, which takes only
                // the stream. The design branch also passes the viewport settings. A null stream
                // leaves the size null.
                displaySize =
                    stream != null ? ImageHtmlHelper.ReadStampedDisplaySize(stream) : null;
            }
            else
            {
                var designRequest = new DesignImageRequest(
                    customViewportSettings.Name,
                    customViewportSettings.Format,
                    strategy,
                    connectionDrawingSetup
                );
                request = designRequest;

                stream = await this.imageProvider.GetDesignImageAsync(designRequest, cancellationToken);

                displaySize =
                    stream != null
                        ? ImageHtmlHelper.ReadDisplaySize(stream, customViewportSettings)
                        : null;
            }

            // SaveImage is called even when stream is null. A null path means this item adds
            // nothing to the output.
            var imagePath = this.imageStorageService.SaveImage(request, stream);
            if (imagePath != null)
            {
                // Each fragment is left-aligned and captioned with the gallery item's own Name,
                // not the viewport name.
                output.Append(
                    ImageHtmlHelper.BuildHtmlOutput(
                        settings.Name,
                        imagePath,
                        TextAlignment.Left,
                        displaySize
                    )
                );
            }
        }

        return output.ToString();
    }
}
