// Stand-in for the ETABS API's Helper and for the running object table its GetObject calls read: a
// running ETABS (the stand-in program) enters its process id, ProgID and model file there, and the helper
// attaches to an entry whose process still runs by reading that model in process.
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace CSiAPIv1
{
    public class Helper : cHelper
    {
        /// <summary>What COM answers when no running object is registered under the name (MK_E_UNAVAILABLE).</summary>
        private const int Unavailable = unchecked((int)0x800401E3);

        public double GetOAPIVersionNumber()
        {
            Version version = typeof(Helper).Assembly.GetName().Version;
            return version.Major + version.Minor / 10.0;
        }

        /// <summary>The instance entered last among those of the ProgID that still run.</summary>
        public cOAPI GetObject(string typeName)
        {
            var entry = RunningObjectTable.Entries()
                .Where(e => e.ProgId == typeName && IsRunning(e))
                .OrderByDescending(e => e.Entered)
                .FirstOrDefault();
            return entry is null
                ? throw new COMException($"No running instance of '{typeName}' is registered.", Unavailable)
                : new EtabsObject(EtabsModel.Read(entry.ModelFile));
        }

        /// <summary>The instance of the process; null when that process runs none of the ProgID.</summary>
        public cOAPI GetObjectProcess(string typeName, int pid)
        {
            var entry = RunningObjectTable.Entries().FirstOrDefault(e => e.Pid == pid && e.ProgId == typeName);
            return entry is null || !IsRunning(entry) ? null : new EtabsObject(EtabsModel.Read(entry.ModelFile));
        }

        /// <summary>Whether the process of the entry still runs: the one that entered it, not another that got its id since.</summary>
        private static bool IsRunning(RunningObjectTable.Entry entry)
        {
            try
            {
                using var process = Process.GetProcessById(entry.Pid);
                // The start time is read from the system's clock ticks, so two readings may differ a little.
                return !process.HasExited && Math.Abs(process.StartTime.ToUniversalTime().Ticks - entry.Started) < TimeSpan.TicksPerSecond;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// The running instances, one file per process in the user's temporary folder: the ProgID, the model file
    /// and when the process started.
    /// </summary>
    internal static class RunningObjectTable
    {
        public static string Folder => Path.Combine(Path.GetTempPath(), "CSiAPIv1", "running");

        public static string Enter(string progId, int pid, string modelFile)
        {
            Directory.CreateDirectory(Folder);
            string entry = Path.Combine(Folder, pid.ToString());
            using var process = Process.GetCurrentProcess();
            File.WriteAllLines(entry, [progId, Path.GetFullPath(modelFile), process.StartTime.ToUniversalTime().Ticks.ToString()]);
            return entry;
        }

        public static IEnumerable<Entry> Entries()
        {
            if (!Directory.Exists(Folder))
            {
                yield break;
            }

            foreach (string file in Directory.GetFiles(Folder))
            {
                string[] lines;
                try
                {
                    lines = File.ReadAllLines(file);
                }
                catch (IOException)
                {
                    // Removed by its process while being read.
                    continue;
                }

                if (int.TryParse(Path.GetFileName(file), out int pid) && lines.Length >= 3 && long.TryParse(lines[2], out long started))
                {
                    yield return new Entry(pid, lines[0], lines[1], started, File.GetLastWriteTimeUtc(file));
                }
            }
        }

        public sealed record Entry(int Pid, string ProgId, string ModelFile, long Started, DateTime Entered);
    }
}
