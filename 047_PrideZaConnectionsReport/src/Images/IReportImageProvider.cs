using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes.SharedSettings;
using PrideZa.Connections.Report.DTOs;
using PrideZa.Models.Connection;
using SyneLin.Connections.Model;

namespace PrideZa.Connections.Report.Images;

/// <summary>A rendered result picture and, for 2D results, its legend; disposing it closes both streams.</summary>
public sealed class ReportResultImage : IDisposable
{
	public ReportResultImage(Stream image, Stream? legend2D = null)
	{
		Image = image;
		Legend2D = legend2D;
	}

	public Stream Image { get; }

	public Stream? Legend2D { get; }

	public void Dispose()
	{
		Image.Dispose();
		Legend2D?.Dispose();
	}
}

/// <summary>Renders the pictures of one connection's report; null where there is nothing to draw.</summary>
public interface IReportImageProvider
{
	Task<Stream?> GetDesignImageAsync(DesignImageRequest request, CancellationToken cancellationToken);

	Task<Stream?> GetClippingBoxImageAsync(ClippingBoxImageRequest request, CancellationToken cancellationToken);

	Task<ReportResultImage?> GetCheckImageAsync(CheckImageRequest request, CancellationToken cancellationToken);

	Task<ReportResultImage?> GetGalleryResultImageAsync(GalleryResultImageRequest request, CancellationToken cancellationToken);

	Task<ReportResultImage?> GetBucklingImageAsync(BucklingImageRequest request, CancellationToken cancellationToken);

	Task<Stream?> GetStiffnessChartImageAsync(StiffnessChartImageRequest request, CancellationToken cancellationToken);
}

/// <summary>Creates the picture provider of one connection (the host's renderer: the connection scene of 069/113).</summary>
public interface IReportImageSource
{
	IReportImageProvider CreateProvider(IConnectionModel connectionModel, IConnectionDataModel data, ConnectionHeaderData.AnalysisCheckType analysisType, ISteelSettingsProvider steelSettingsProvider, CultureInfo cultureInfo);
}
