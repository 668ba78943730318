using System.Diagnostics;
using PrideZa.ZennefenLinkContracts;

namespace PrideZa.ZennefenGrpcLink;

/// <summary>A running Zennefen application: its process id and its version.</summary>
public sealed record ZennefenProgramProcess(int Id, ZennefenProgramVersion Version);

/// <summary>The outcome of looking for the program: the program, or why it was not found.</summary>
public sealed record ProgramLookup(bool IsSuccess, ZennefenProgramProcess Content, string? ErrorMessage)
{
	public static ProgramLookup Found(ZennefenProgramProcess program) => new(true, program, null);

	public static ProgramLookup NotFound(string message) => new(false, null!, message);
}

/// <summary>Finds the running Zennefen application and reads its version from its executable.</summary>
internal static class VersionChecker
{
	/// <summary>The first running process of the name.</summary>
	public static ProgramLookup FindProgram(string processName)
	{
		Process[] processes = Process.GetProcessesByName(processName);
		try
		{
			return processes.Length == 0
				? ProgramLookup.NotFound($"{processName} is not running.")
				: Read(processes.OrderBy(p => p.Id).First());
		}
		finally
		{
			foreach (var process in processes)
			{
				process.Dispose();
			}
		}
	}

	/// <summary>The process of the id, which must run under the name.</summary>
	public static ProgramLookup FindProgram(string processName, int processId)
	{
		Process process;
		try
		{
			process = Process.GetProcessById(processId);
		}
		catch (ArgumentException)
		{
			return ProgramLookup.NotFound($"No process with id {processId} is running.");
		}

		using (process)
		{
			return string.Equals(process.ProcessName, processName, StringComparison.OrdinalIgnoreCase)
				? Read(process)
				: ProgramLookup.NotFound($"Process {processId} is {process.ProcessName}, not {processName}.");
		}
	}

	private static ProgramLookup Read(Process process)
	{
		string? executable;
		try
		{
			executable = process.MainModule?.FileName;
		}
		catch (Exception e) when (e is System.ComponentModel.Win32Exception or InvalidOperationException)
		{
			return ProgramLookup.NotFound($"The executable of {process.ProcessName} ({process.Id}) cannot be read: {e.Message}");
		}

		return executable is null || VersionOf(executable) is not { } version
			? ProgramLookup.NotFound($"The version of {process.ProcessName} ({process.Id}) cannot be read.")
			: ProgramLookup.Found(new ZennefenProgramProcess(process.Id, version));
	}

	/// <summary>
	/// The file version of the executable; an executable that carries none (the launcher of a .NET
	/// application outside Windows) has it in the application's assembly beside it.
	/// </summary>
	internal static ZennefenProgramVersion? VersionOf(string executable)
	{
		foreach (string file in new[] { executable, Path.ChangeExtension(executable, ".dll") })
		{
			if (!File.Exists(file))
			{
				continue;
			}

			var info = FileVersionInfo.GetVersionInfo(file);
			if (info.FileMajorPart != 0 || info.FileMinorPart != 0)
			{
				return new ZennefenProgramVersion(info.FileMajorPart, info.FileMinorPart, info.FileBuildPart);
			}
		}

		return null;
	}
}
