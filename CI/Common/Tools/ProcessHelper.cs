using System.Diagnostics;
using System.Threading.Tasks;

namespace CI.Common.Tools
{
	/// <summary>
	/// Runs programs.
	/// </summary>
	public static class ProcessHelper
	{
		/// <summary>
		/// Runs <paramref name="fileName"/> with <paramref name="arguments"/> without a window, waits
		/// for it to end and gives its exit code, with what it wrote to standard output and standard
		/// error.
		/// </summary>
		public static int RunProcess(string fileName, string arguments, out string output, out string error)
		{
			var startInfo = new ProcessStartInfo(fileName, arguments ?? string.Empty)
			{
				UseShellExecute = false,
				CreateNoWindow = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};

			using Process process = Process.Start(startInfo);
			// Both streams are read at once, so a full buffer of one cannot stop the program.
			Task<string> outputTask = process.StandardOutput.ReadToEndAsync();
			Task<string> errorTask = process.StandardError.ReadToEndAsync();
			process.WaitForExit();
			output = outputTask.Result;
			error = errorTask.Result;
			return process.ExitCode;
		}
	}
}
