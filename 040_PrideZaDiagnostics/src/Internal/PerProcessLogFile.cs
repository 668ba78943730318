using System;
using System.IO;
using System.Text.RegularExpressions;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Log files of one process each: "App.log" becomes "App.1234.log" for process 1234, and the
	/// file sink rolls it on as "App.1234_001.log", ... Files of other processes are deleted once
	/// they were last written more than <see cref="RetentionPeriod"/> ago.
	/// </summary>
	internal static class PerProcessLogFile
	{
		public static readonly TimeSpan RetentionPeriod = TimeSpan.FromDays(7);

		public static string GetFileName(string logToFileName, int processId)
		{
			return Path.GetFileNameWithoutExtension(logToFileName) + "." + processId + Path.GetExtension(logToFileName);
		}

		/// <summary>Returns the number of files deleted.</summary>
		public static int DeleteStale(string logDirectoryPath, string logToFileName, DateTime utcNow, TimeSpan retentionPeriod)
		{
			string name = Path.GetFileNameWithoutExtension(logToFileName);
			string extension = Path.GetExtension(logToFileName);
			Regex pattern = new Regex("^" + Regex.Escape(name) + @"\.\d+(_\d+)?" + Regex.Escape(extension) + "$", RegexOptions.IgnoreCase);
			int deleted = 0;
			foreach (string file in Directory.EnumerateFiles(logDirectoryPath, name + ".*" + extension))
			{
				if (!pattern.IsMatch(Path.GetFileName(file)) || utcNow - File.GetLastWriteTimeUtc(file) <= retentionPeriod)
				{
					continue;
				}

				try
				{
					File.Delete(file);
					deleted++;
				}
				catch (IOException)
				{
					// Still open in a live process.
				}
				catch (UnauthorizedAccessException)
				{
				}
			}

			return deleted;
		}
	}
}
