using System;
using PrideZa.Diagnostics;
using Serilog;
using Serilog.Core;
using Serilog.Events;

namespace PrideZa.PluginLogger
{
    /// <summary>
    /// Serilog's static <see cref="Log"/> for the libraries a link loads: it writes through the logger
    /// given, or, without one, into the application's diagnostics log (IdeaDiagnostics), each message
    /// under the logger named by its source context.
    /// </summary>
    public static class SerilogFacade
    {
        public static void Initialize(ILogger? logger)
        {
            Log.Logger = logger ?? new LoggerConfiguration()
                .MinimumLevel.Debug()
                .WriteTo.Sink(new DiagnosticsSink())
                .CreateLogger();
        }

        private sealed class DiagnosticsSink : ILogEventSink
        {
            public void Emit(LogEvent logEvent)
            {
                string name = logEvent.Properties.TryGetValue(Serilog.Core.Constants.SourceContextPropertyName, out LogEventPropertyValue? context)
                    ? context.ToString().Trim('"')
                    : "serilog";
                IIdeaLogger target = IdeaDiagnostics.GetLogger(name);
                // The rendered text goes in as a property, so braces in it are not read as a template.
                string message = logEvent.RenderMessage();
                Exception? exception = logEvent.Exception;
                switch (logEvent.Level)
                {
                    case LogEventLevel.Verbose:
                    case LogEventLevel.Debug:
                        if (exception == null) target.LogDebug("{Message}", message); else target.LogDebug("{Message}", exception, message);
                        break;
                    case LogEventLevel.Information:
                        if (exception == null) target.LogInformation("{Message}", message); else target.LogInformation("{Message}", exception, message);
                        break;
                    case LogEventLevel.Warning:
                        if (exception == null) target.LogWarning("{Message}", message); else target.LogWarning("{Message}", exception, message);
                        break;
                    default:
                        if (exception == null) target.LogError("{Message}", message); else target.LogError("{Message}", exception, message);
                        break;
                }
            }
        }
    }
}
