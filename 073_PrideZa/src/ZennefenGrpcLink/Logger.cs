/*
 * Creates loggers named under a shared prefix, with the process ID in the name.
 */
using PrideZa.Diagnostics;

namespace PrideZa.ZennefenGrpcLink;

internal static class Logger
{
	public static IIdeaLogger Get(string loggerName) => IdeaDiagnostics.GetLogger(
		$"idearfemgrpclink.{loggerName}", LoggerCreationOptions.ProcessIdInName);
}
