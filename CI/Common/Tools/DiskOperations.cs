using System.IO;
using System.Threading;

namespace CI.Common.Tools
{
	/// <summary>
	/// Deletes files and folders, retrying a few times while another handle (a scanner, a closing stream) still
	/// holds them; a path that is already gone is no error.
	/// </summary>
	public static class DiskOperations
	{
		private const int Attempts = 3;

		public static void DeleteFile(string path) => Retry(() =>
		{
			if (File.Exists(path))
			{
				File.SetAttributes(path, FileAttributes.Normal);
				File.Delete(path);
			}
		});

		public static void DeleteDirectory(string path) => Retry(() =>
		{
			if (Directory.Exists(path))
			{
				Directory.Delete(path, recursive: true);
			}
		});

		private static void Retry(System.Action action)
		{
			for (int attempt = 1; ; attempt++)
			{
				try
				{
					action();
					return;
				}
				catch (IOException) when (attempt < Attempts)
				{
					Thread.Sleep(50 * attempt);
				}
			}
		}
	}
}
