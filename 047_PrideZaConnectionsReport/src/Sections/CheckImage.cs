/*
 * Renders one check-result image under a title. BuildAsync picks a representative summary result
 * and builds a request from the viewport settings, the optional 2D settings, a viewport strategy,
 * the results, the load case id, the element selection and the presentation. It then renders the
 * image, saves it and wraps it in an HTML table. The output is empty when the results are null or
 * no image is returned. GetBaseCheckResData is public and static, so it can be used without an
 * instance.
 */
using ConModeler.ConnectionPlugIn;

using PrideZa.ConnectionBasicTypes;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Factories;
using PrideZa.Connections.Report.DTOs;
using PrideZa.Connections.Report.Images;
using PrideZa.Connections.Report.Services;
using PrideZa.ReportTools;

using System.Linq;
using System.Threading.Tasks;
using System.Threading;

namespace PrideZa.Connections.Report.Sections;

internal class CheckImage : IReportSection
{
	private readonly string _titleResource;
	private readonly CheckResultsData _checkResultsData;
	private readonly eResultNodesElements _resultNodesElements;
	private readonly eSelectedPresentation _selectedPresentation;
	private readonly IReportImageProvider _imageProvider;
	private readonly IImageStorageService _imageStorageService;
	private readonly StandardViewportSettings _viewportSettings;
	private readonly IViewportSettingsStrategyFactory _viewportSettingsStrategyFactory;
	private readonly Image2DSettings? _image2DSettings;

	public CheckImage(string titleResource,
		CheckResultsData checkResultsData,
		eResultNodesElements resultNodesElements,
		eSelectedPresentation selectedPresentation,
		IReportImageProvider imageProvider,
        IImageStorageService imageStorageService,
        StandardViewportSettings viewportSettings,
		IViewportSettingsStrategyFactory viewportSettingsStrategyFactory,
		Image2DSettings? image2DSettings = null)
	{
		_titleResource = titleResource;
		_checkResultsData = checkResultsData;
		_resultNodesElements = resultNodesElements;
		_selectedPresentation = selectedPresentation;
		_imageProvider = imageProvider;
		_imageStorageService = imageStorageService;
		_viewportSettings = viewportSettings;
		_viewportSettingsStrategyFactory = viewportSettingsStrategyFactory;
		_image2DSettings = image2DSettings;
	}

	public async Task<string> BuildAsync(CancellationToken cancellationToken)
	{
		if (_checkResultsData == null)
		{
			return string.Empty;
		}

		var baseCheckResData = GetBaseCheckResData(_checkResultsData);

		var request = new CheckImageRequest(
			_viewportSettings.Name,
			_viewportSettings.Format,
			_image2DSettings,
			_viewportSettingsStrategyFactory.Create(_viewportSettings),
			_checkResultsData,
			baseCheckResData?.LoadCaseId ?? 1,
			_resultNodesElements,
			_selectedPresentation
		);

		// The image is disposed when the method returns, after its size has been read and the file
		// saved.
		using var image = await _imageProvider.GetCheckImageAsync(request, cancellationToken);
		if (image is null)
		{
			return string.Empty;
		}

		var displaySize = ImageHtmlHelper.ReadDisplaySize(image.Image, _viewportSettings);
        var (fullPath, relativePath) = _imageStorageService.SaveResultImage(request, image);

		string title;
		// The load case is left out for beam resultants or when it is missing. Otherwise it is
		// appended, for example "Stress" and "LC1" give "Stress, LC1". Only the load case is
		// HTML-encoded; the title resource is used as given.
		if (_selectedPresentation == eSelectedPresentation.BEAM_RESULTANTS || string.IsNullOrEmpty(baseCheckResData?.LoadCase))
		{
			title = _titleResource;
		}
		else
		{
			title = _titleResource + ", " + ProtocolHelpers.HtmlEncode(baseCheckResData.LoadCase);
		}

		var result = ImageHtmlHelper.BuildHtmlOutputInTable(title, fullPath, relativePath, displaySize);

		return result;
	}

	public static BaseCheckResData? GetBaseCheckResData(CheckResultsData checkResults)
	{
		if (checkResults != null)
		{
			// The first entry whose context is ULSCheck is preferred, in the Summary dictionary's
			// enumeration order.
			var results = checkResults.Summary.Values.FirstOrDefault(
					x => x.CheckContext == SummaryCheckResData.Context.ULSCheck);
			if (results != null)
			{
				return results;
			}

			// With no ULS entry, the first summary entry of any context is used, and null is
			// returned only when Summary is empty.
			results = checkResults.Summary.Values.FirstOrDefault();
			if (results != null)
			{
				return results;
			}
		}

		return null;
	}
}
