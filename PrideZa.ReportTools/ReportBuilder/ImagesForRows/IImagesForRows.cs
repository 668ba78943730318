using System.Collections.Generic;

namespace PrideZa.ReportTools.ReportBuilder.ImagesForRows
{
	/// <summary>
	/// Pictures shown in an extra first column of a table, each beside a group of consecutive rows (e.g. a plate's
	/// picture beside the bolts of that plate).
	/// </summary>
	public interface IImagesForRows
	{
		/// <summary>The caption of the picture column.</summary>
		string HeaderLabel { get; }

		/// <summary>The groups in row order: the picture's path and the number of rows it stands beside.</summary>
		IReadOnlyList<ImageForRows> Images { get; }
	}

	/// <summary>One picture and the number of consecutive rows it stands beside.</summary>
	public sealed class ImageForRows
	{
		public ImageForRows(string imagePath, int rowCount)
		{
			ImagePath = imagePath;
			RowCount = rowCount;
		}

		public string ImagePath { get; }

		public int RowCount { get; }
	}

	/// <inheritdoc cref="IImagesForRows"/>
	public sealed class ImagesForRows : IImagesForRows
	{
		public ImagesForRows(string headerLabel, IReadOnlyList<ImageForRows> images)
		{
			HeaderLabel = headerLabel;
			Images = images ?? new List<ImageForRows>();
		}

		public string HeaderLabel { get; }

		public IReadOnlyList<ImageForRows> Images { get; }
	}
}
