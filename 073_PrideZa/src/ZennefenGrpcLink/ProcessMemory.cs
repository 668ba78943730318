using System.Diagnostics;

namespace PrideZa.ZennefenGrpcLink;

/// <summary>The memory the link's process uses, in megabytes, for the logs.</summary>
internal static class ProcessMemory
{
	private const long Mb = 1024 * 1024;

	public static long WorkingSetMb => Current(p => p.WorkingSet64);

	public static long PeakWorkingSetMb => Current(p => p.PeakWorkingSet64);

	public static long ManagedMb => GC.GetTotalMemory(false) / Mb;

	private static long Current(Func<Process, long> read)
	{
		using var process = Process.GetCurrentProcess();
		return read(process) / Mb;
	}
}
