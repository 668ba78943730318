using System;
using System.IO;
using System.Text;

namespace Zennefen.WS.Common.Tools
{
    /// <summary>
    /// A text log written to a file, one time-stamped line per entry. One logger is current at a time;
    /// until a logger is initialised the current one is the dummy logger, which keeps nothing.
    /// </summary>
    public class DataLogger
    {
        private readonly object sync = new object();
        private readonly StringBuilder pending = new StringBuilder();

        public static readonly DataLogger DummyDataLogger = new DataLogger(null, string.Empty);

        public static DataLogger Current { get; private set; } = DummyDataLogger;

        private DataLogger(string name, string fullPath)
        {
            Name = name;
            FullPath = fullPath;
        }

        public string Name { get; }

        /// <summary>The log file; empty for the dummy logger.</summary>
        public string FullPath { get; }

        public bool IsDummy => ReferenceEquals(this, DummyDataLogger);

        /// <summary>
        /// Starts a new log file "name_yyyyMMdd_HHmmss_fff.log" in <paramref name="folder"/> (created when
        /// missing) and makes it the current logger. With <paramref name="append"/> the file is
        /// "name.log" and new entries are added to what it holds.
        /// </summary>
        public static bool InitializeNewDataLogger(string name, string folder, bool append, out DataLogger dataLogger)
        {
            Directory.CreateDirectory(folder);
            string fileName = append ? $"{name}.log" : $"{name}_{DateTime.Now:yyyyMMdd_HHmmss_fff}.log";
            string path = Path.Combine(folder, fileName);
            if (!append)
                File.WriteAllText(path, string.Empty);
            dataLogger = new DataLogger(name, path);
            Current = dataLogger;
            return true;
        }

        public void AddText(string text)
        {
            if (IsDummy)
                return;
            lock (sync)
            {
                File.AppendAllText(FullPath, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {text}{Environment.NewLine}");
            }
        }

        /// <summary>Ends the logger: the dummy logger becomes current and the reference is cleared. The file stays.</summary>
        public static void CloseLog(ref DataLogger dataLogger)
        {
            if (dataLogger != null && ReferenceEquals(Current, dataLogger))
                Current = DummyDataLogger;
            dataLogger = null;
        }
    }
}
