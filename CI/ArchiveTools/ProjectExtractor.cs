using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;

namespace CI.ArchiveTools
{
	/// <summary>
	/// Extracts a project file (a zip archive of the project's blobs) into a folder, and packs a folder back into
	/// a project file.
	/// </summary>
	public class ProjectExtractor
	{
		/// <summary>Extracts <paramref name="projectFile"/> into <paramref name="targetDirectory"/>, replacing files already there.</summary>
		/// <exception cref="InvalidDataException">The file is no project archive.</exception>
		public Task ExtractAsync(string projectFile, string targetDirectory)
		{
			return Task.Run(() =>
			{
				Directory.CreateDirectory(targetDirectory);
				// ExtractToDirectory refuses entries that lead out of the target folder.
				ZipFile.ExtractToDirectory(projectFile, targetDirectory, overwriteFiles: true);
			});
		}

		/// <summary>Packs every file of <paramref name="sourceDirectory"/> into <paramref name="output"/>.</summary>
		public Task PackAsync(string sourceDirectory, Stream output)
		{
			return Task.Run(() => ZipFile.CreateFromDirectory(sourceDirectory, output, CompressionLevel.Optimal, includeBaseDirectory: false));
		}
	}
}
