/*
 * Renders the pictures defined in the general connections gallery template for this connection.
 * BuildAsync loads the picture settings for the connection id from gallery storage. For each item
 * it builds a request, has the image provider render it, saves the image and appends an HTML table
 * with the item's name. Items whose image comes back null are skipped, so the result can be an
 * empty string. CreateRequest derives the drawing setup, check setup, viewport settings and
 * strategy from the item, and treats Scene2D items separately from all others.
 */
using CI.Common.BlobStorage;
using ConModeler;
using ConModeler.ConnectionPlugIn;

using PrideZa.Connections.PresentationLogic.Factories;
using PrideZa.Connections.PresentationLogic.Strategies;
using PrideZa.Connections.Report.DTOs;
using PrideZa.Connections.Report.Images;
using PrideZa.Connections.Report.Services;
using PrideZa.Models.Connection;
using PrideZa.Public;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ReportTools;
using PrideZa.Services.GalleryProvider.Models;
using PrideZa.Services.GalleryProvider.Services;

using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Connections.Report.Sections;

internal class CheckGalleryImage : IReportSection
{
	private readonly CultureInfo _cultureInfo;
	private readonly IBlobStorage _galleryStorage;
    private readonly IGalleryProviderService _galleryProviderService;
	private readonly IReportImageProvider _imageProvider;
	private readonly IImageStorageService _imageStorageService;
	private readonly IConnectionDrawingSetupFactory _connectionDrawingSetupFactory;
	private readonly ICheckSetupDataFactory _checkSetupDataFactory;
	private readonly ICustomViewportSettingsFactory _customViewportSettingsFactory;
	private readonly IViewportSettingsStrategyFactory _viewportSettingsStrategyFactory;
	private readonly IConnectionDataModel _connectionDataModel;

	public CheckGalleryImage(CultureInfo cultureInfo,
		IBlobStorage galleryStorage,
        IGalleryProviderService galleryProviderService,
		IReportImageProvider imageProvider,
		IImageStorageService imageStorageService,
		IConnectionDrawingSetupFactory connectionDrawingSetupFactory,
		ICheckSetupDataFactory checkSetupDataFactory,
		ICustomViewportSettingsFactory customViewportSettingsFactory,
		IViewportSettingsStrategyFactory viewportSettingsStrategyFactory,
		IConnectionDataModel connectionDataModel)
	{
		_cultureInfo = cultureInfo;
        _galleryStorage = galleryStorage;
        _galleryProviderService = galleryProviderService;
        _imageProvider = imageProvider;
		_imageStorageService = imageStorageService;
		_connectionDrawingSetupFactory = connectionDrawingSetupFactory;
		_checkSetupDataFactory = checkSetupDataFactory;
		_customViewportSettingsFactory = customViewportSettingsFactory;
		_viewportSettingsStrategyFactory = viewportSettingsStrategyFactory;
		_connectionDataModel = connectionDataModel;
	}

	public async Task<string> BuildAsync(CancellationToken cancellationToken)
	{
		var pictureSettings = await _galleryProviderService
            .GetPictureSettingsItemsAsync(GalleryTemplateType.GeneralTemplate, GalleryTemplateApp.Connections, _connectionDataModel.Id, _galleryStorage);

        StringBuilder output = new();

        foreach (var pictureSettingsItem in pictureSettings)
        {
			var request = CreateRequest(pictureSettingsItem);

			// The using declaration disposes each image at the end of its loop pass, after it has
			// been measured, saved and turned into HTML.
			using var image = await _imageProvider.GetGalleryResultImageAsync(request, cancellationToken);
			if (image is null)
			{
				continue;
			}

			// Scene2D images get no display size. All other images read their size from the
			// rendered image and the strategy's viewport settings.
			Size? displaySize = request.IsScene2D
				? null
				: ImageHtmlHelper.ReadDisplaySize(image.Image, request.ViewportSettingsStrategy.ViewportSettings);

			// Both the full and the relative path of the saved file go into the HTML, so saving
			// must finish before the markup is built.
			var (fullPath, relativePath) = _imageStorageService.SaveResultImage(request, image);

			output.Append(ImageHtmlHelper.BuildHtmlOutputInTable(pictureSettingsItem.Name, fullPath, relativePath, displaySize));
		}

		return output.ToString();
    }

	private GalleryResultImageRequest CreateRequest(PictureGalleryItem pictureSettingsItem)
	{
		var connectionDrawingSetup = _connectionDrawingSetupFactory.Create(pictureSettingsItem);
		var checkSetupData = _checkSetupDataFactory.Create(pictureSettingsItem);

		// The item id in string form is passed to the viewport factory, and the strategy built
		// from those settings supplies the image format used by both request kinds.
		var viewportSettings = _customViewportSettingsFactory.Create(pictureSettingsItem, pictureSettingsItem.Id.ToString());
        var strategy = _viewportSettingsStrategyFactory.Create(viewportSettings);
        ImageFormat format = strategy.ViewportSettings.Format;

		// The legend settings are named after the item id, so an item whose Id prints as 42 gets
		// "42_Legend".
		var imageSettings = new Image2DSettings(_cultureInfo, $"{pictureSettingsItem.Id}_Legend");

		// A Scene2D request takes its name from the legend settings, passes null for the 2D image
		// settings and is flagged as Scene2D. BuildAsync uses that flag to skip size reading.
		if (pictureSettingsItem.PresenterId == GalleryConnectionPresenterIds.Scene2D)
		{
			return new GalleryResultImageRequest(
				imageSettings.Name,
				format,
				null,
				strategy,
				connectionDrawingSetup,
				checkSetupData,
				isScene2D: true);
		}

		// This relies on the enum's order: only presentations strictly between NoObjects and
		// BEAM_RESULTANTS count as 2D. Reordering eSelectedPresentation would change which images
		// get a legend.
		bool is2DImage = connectionDrawingSetup.SelectedPresentation > eSelectedPresentation.NoObjects &&
				connectionDrawingSetup.SelectedPresentation < eSelectedPresentation.BEAM_RESULTANTS;

		// Non-Scene2D requests are named by the viewport settings instead, and carry the legend
		// settings only for 2D presentations.
		return new GalleryResultImageRequest(
				strategy.ViewportSettings.Name,
				format,
				is2DImage ? imageSettings : null,
				strategy,
				connectionDrawingSetup,
				checkSetupData,
				isScene2D: false);
    }
}
