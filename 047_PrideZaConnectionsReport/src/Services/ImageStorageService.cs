using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using CI.Common.BlobStorage;
using PrideZa.Connections.Report.DTOs;
using PrideZa.Connections.Report.Images;

namespace PrideZa.Connections.Report.Services;

/// <summary>Stores the pictures of a report and gives the paths the report's HTML refers to them by.</summary>
public interface IImageStorageService
{
	/// <summary>Stores the picture under the request's name; its path, or null when there is no picture.</summary>
	string? SaveImage(ReportImageRequest request, Stream? image);

	/// <summary>Stores a result picture and its 2D legend; the picture's path and the legend's (empty without legend).</summary>
	(string FullPath, string RelativePath) SaveResultImage(ResultImageRequest request, ReportResultImage image);
}

/// <summary>
/// Stores the pictures as blobs of the report's storage, in the folder of the connection, named after the request
/// and its format (e.g. "{connection id}/Front.png"); the path written into the report is the blob's name.
/// </summary>
public class ImageStorageService : IImageStorageService
{
	private readonly IBlobStorage storage;
	private readonly string folder;

	public ImageStorageService(IBlobStorage storage, string folder)
	{
		this.storage = storage;
		this.folder = folder ?? string.Empty;
	}

	public string? SaveImage(ReportImageRequest request, Stream? image)
	{
		if (image == null)
		{
			return null;
		}

		return Save(request.Name, request.Format, image);
	}

	public (string FullPath, string RelativePath) SaveResultImage(ResultImageRequest request, ReportResultImage image)
	{
		string fullPath = Save(request.Name, request.Format, image.Image);
		string legendPath = image.Legend2D != null && request.Image2DSettings != null
			? Save(request.Image2DSettings.Name, request.Image2DSettings.Format, image.Legend2D)
			: string.Empty;
		return (fullPath, legendPath);
	}

	private string Save(string? name, ImageFormat format, Stream image)
	{
		string blobId = BlobName(name, format);
		if (image.CanSeek)
		{
			image.Position = 0;
		}

		storage.Write(blobId, image);
		return blobId;
	}

	private string BlobName(string? name, ImageFormat format)
	{
		char[] invalid = Path.GetInvalidFileNameChars();
		string safe = new string((string.IsNullOrWhiteSpace(name) ? Guid.NewGuid().ToString("N") : name).Select(c => invalid.Contains(c) ? '_' : c).ToArray());
		string extension = format.Equals(ImageFormat.Jpeg) ? ".jpg" : format.Equals(ImageFormat.Bmp) ? ".bmp" : format.Equals(ImageFormat.Gif) ? ".gif" : ".png";
		return string.IsNullOrEmpty(folder) ? safe + extension : folder + "/" + safe + extension;
	}
}
