/*
 * Static entry point for logging: the first access to Instance creates a FileLogger, and Write
 * forwards every message to it.
 */
namespace RhinoZennefenPlugin
{
    public static class Logger
    {
        private static ILogger logger;
        public static ILogger Instance
        {
            get
            {
                if (logger == null)
                {
                    logger = new GrasshopperRfem6WsComponent.FileLogger();
                }
                return logger;
            }
        }
        public static void Write(string message, LogLevel level = LogLevel.Info) => Instance.LogMessage(message, level);
    }
}
