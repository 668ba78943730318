/*
 * Reports failed scene updates of the legacy renderer through a second logger, kept apart from the
 * base logger named "LegacyRenderer", writing each failure with its left-out and dropped counts.
 */
using System;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Hosting;

namespace PrideZa.Common.Renderer.Adapter.Legacy
{
	/// <summary>The logger for the legacy renderer, reporting failed scene updates.</summary>
	public class LegacyRendererLogger : IdeaLoggerBase, ILegacyRendererLogger, ILegacyViewportLogger
	{
		/// <summary>
		/// Created with NoSentry, so these errors skip Sentry.
		/// </summary>
		private readonly IIdeaLogger _legacyViewportLoggerCrossPlatform;
		public LegacyRendererLogger() : base("LegacyRenderer")
			=> _legacyViewportLoggerCrossPlatform = IdeaDiagnostics.GetLogger("ILegacyViewportLoggerCrossPlatform", LoggerCreationOptions.NoSentry);

		/// <summary>
		/// Explicit implementation, so callers need an ILegacyViewportLogger reference.
		/// </summary>
		void ILegacyViewportLogger.SceneUpdateFailed(Exception failure, int leftOut, int dropped)
			=> _legacyViewportLoggerCrossPlatform.LogError("{LogEventName} LeftOut={leftOut} Dropped={dropped}", failure, "SceneUpdateFailed", leftOut, dropped);
	}
}
