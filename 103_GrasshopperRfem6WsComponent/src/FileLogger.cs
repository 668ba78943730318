/*
 * Logs messages to a file through the shared DataLogger, starting it on the first write. Each
 * message is written on a thread-pool task, so writes may run concurrently and out of call order.
 * FinishLog closes the current log.
 */
using System.IO;
using Zennefen.WS.Common.Tools;
using Rhino;
using System.Threading.Tasks;


namespace GrasshopperRfem6WsComponent
{
    public class FileLogger : RhinoZennefenPlugin.ILogger
    {

        private static void WriteMessage(string message)
        {
            StartLogging();
            DataLogger.Current.AddText(message);
        }

        private static readonly object StartLock = new object();

        private static void StartLogging()
        {
            // The lock stops concurrent first writes from each creating a new logger while Current
            // is still the dummy placeholder.
            lock (StartLock)
            if (DataLogger.Current == DataLogger.DummyDataLogger)
            {
                string folder = Path.Combine(ApplicationSettings.FileSettings.LocalProfileDataFolder, @"Zennefen-RFEM6-plugin\log");
                DataLogger.InitializeNewDataLogger("GrasshopperRFEM6WsComponent", folder, false, out DataLogger _);
            }
        }

        private static void EndLog()
        {
            var dataLogger = DataLogger.Current;
            DataLogger.CloseLog(ref dataLogger);
        }

        public void LogMessage(string message, RhinoZennefenPlugin.LogLevel level)
        {
            Task.Run(() => WriteMessage(message));
        }

        public void FinishLog() => EndLog();

        public string GetCurrentLogPath()
        {
            if(DataLogger.Current != null)
            {
                return DataLogger.Current.FullPath;
            }
            // Returns an empty string when there is no current logger.
            return string.Empty;
        }
    }
}
