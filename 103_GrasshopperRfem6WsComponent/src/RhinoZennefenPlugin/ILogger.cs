namespace RhinoZennefenPlugin
{
    public enum LogLevel
    {
        Info,
        Warning,
        Error,
    }

    /// <summary>The transfer log that Logger writes to and the export reads back.</summary>
    public interface ILogger
    {
        void LogMessage(string message, LogLevel level);
        void FinishLog();
        string GetCurrentLogPath();
    }
}
