/*
 * Command-line entry point for registering plug-ins. The first argument picks a target application
 * and action, and an optional "-VER:" second argument gives its version. Main dispatches to the
 * matching registration class and returns that class's result as the exit code. Diagnostics are
 * initialized before any work and disposed in the ProcessExit handler. If "LS" or "APS" appears
 * anywhere in the arguments, the result strings collected in the shared LinkInstallerIntegration
 * are printed as a bracketed list.
 */
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.PluginReg;

internal static class Program
{
	private static readonly string AdvanceSteelParName = "-AS";

	private static readonly string TeklaParName = "-TEKLA";

	private static readonly string VersionParName = "-VER:";

	internal static readonly string PluginsFolderParName = "-DIR:";

	private static readonly string RevitParName = "-REVIT";

	private static readonly string SDS2ParName = "-SDS2";

	private static readonly string AdvanceSteelRemoveParName = "-AS_RM";

	private static readonly string RevitRemoveParName = "-REVIT_RM";

	private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("plugReg.app");

	/// <summary>
	/// Set in Main and released only by the ProcessExit handler, which nulls it afterwards.
	/// </summary>
	private static IDisposable ideaDiagnostics;

	private static void CurrentDomain_ProcessExit(object sender, EventArgs e)
	{
		ideaLogger.LogEventInformation(new ApplicationExitedEvent(), null, null);
		ideaDiagnostics.Dispose();
		ideaDiagnostics = null;
	}

	private static int Main(string[] args)
	{
		AppDomain.CurrentDomain.ProcessExit += CurrentDomain_ProcessExit;

		ideaDiagnostics = IdeaDiagnostics.Init(
			"IdeaPluginRegister.log",
			isSendErrorReportsDefault: false,
			sentryDsn: "https://<sentry-public-key>@o0.ingest.sentry.io/0",
			skipInitGlobalClient: true,
			environment: "Idea Plug in Registration",
			eventLoggerNamePrefix: "plugReg");

		ideaLogger.LogEventInformation(new ApplicationStartedEvent());

		int retVal = 0;

		LinkInstallerIntegration link = new LinkInstallerIntegration();
		try
		{
			// No arguments still exits with 0, and nothing is printed beyond "No argument".
			if (args.Length < 1)
			{
				ideaLogger.LogError("No argument pass in to link registration");
				Console.WriteLine("No argument");
				return 0;
			}

			// The flags match any argument case-insensitively, including the first one.
			link.IsCheckLS = !string.IsNullOrEmpty(args.FirstOrDefault(v => v.Equals("LS", StringComparison.OrdinalIgnoreCase)));
			link.IsCheckAPS = !string.IsNullOrEmpty(args.FirstOrDefault(v => v.Equals("APS", StringComparison.OrdinalIgnoreCase)));
			ideaLogger.LogDebug("IsCheckLS " + link.IsCheckLS.ToString());
			ideaLogger.LogDebug("IsCheckAPS " + link.IsCheckAPS.ToString());

			// Upper-casing lets ordinal Equals match "-as_rm" to "-AS_RM".
			string app = args[0].ToUpperInvariant();
			string version = string.Empty;
			if (args.Length > 1)
			{
				string secondArg = args[1].Trim();
				// Only the second argument is checked for a version. For example, "-VER:2020"
				// gives "2020", and a version in third place is ignored.
				if (secondArg.StartsWith(VersionParName, StringComparison.InvariantCultureIgnoreCase))
				{
					version = secondArg.Substring(VersionParName.Length, secondArg.Length - VersionParName.Length);
				}
			}

			ideaLogger.LogDebug("arg app " + app);
			ideaLogger.LogDebug("arg version " + version);

			if (app.Equals(AdvanceSteelParName))
			{
				// A missing version for "-AS" defaults to 2016.
				if (string.IsNullOrEmpty(version))
				{
					// asume that we are installing AS2016
					version = "2016";
				}

				retVal = RegAutodeskAS.RegisterAS(version, link);
			}
			else if (app.Equals(AdvanceSteelRemoveParName))
			{
				if (string.IsNullOrWhiteSpace(version))
				{
					// With no version, every listed version is unregistered, and retVal keeps only
					// the result of the last call.
					foreach (string asversion in GetASVersionList())
					{
						retVal = RegAutodeskAS.UnRegisterAS(asversion, link);
					}
				}
				else
				{
					retVal = RegAutodeskAS.UnRegisterAS(version, link);
				}
			}
			else if (app.Equals(TeklaParName))
			{
				retVal = RegTekla.RegisterTekla(version, link);
			}
			else if (app.Equals(RevitParName))
			{
				retVal = RegRevit.RegisterRevitDesktop(version, link);
			}
			else if (app.Equals(RevitRemoveParName))
			{
				retVal = RegRevit.UnRegisterRevitDesktop(version, link);
			}
			else if (app.Equals(SDS2ParName))
			{
				// Null when no "-DIR:" argument is given.
				string pluginsFolderArg = GetPluginsFolder(args);
				ideaLogger.LogDebug("arg plugins folder " + pluginsFolderArg);
				retVal = RegSDS2.RegisterSDS2(version, pluginsFolderArg, link);
			}
			else
			{
				// An unknown application leaves retVal at 0.
				Console.Error.WriteLine("Invalid argument");
			}
		}
		catch (Exception ex)
		{
			// Only the message is shown, and retVal keeps whatever value it had before the
			// exception.
			Console.Error.WriteLine(ex.Message);
		}

		if (link.IsCheckLS || link.IsCheckAPS)
		{
			// Empty results are dropped and the rest are joined unquoted: APS "a", LS "" and DIR
			// "d" print "[a,d]".
			var listret = new[] { link.ReturnAPS, link.ReturnLS, link.ReturnDIR }.Where(r => !string.IsNullOrEmpty(r));
			Console.WriteLine("[" + string.Join(",", listret) + "]");
		}

		return retVal;
	}

	/// <summary>
	/// Returns the text after the first argument that starts with "-DIR:", such as "C:\p" from
	/// "-DIR:C:\p".
	/// </summary>
	internal static string GetPluginsFolder(string[] args) => args.FirstOrDefault(v => v.StartsWith(PluginsFolderParName, StringComparison.OrdinalIgnoreCase))?.Substring(PluginsFolderParName.Length);

	private static List<string> GetASVersionList()
	{
		// The fixed set of versions that "-AS_RM" unregisters when no version is given.
		return new List<string> { "2016", "2017", "2018", "2019", "2019B", "2020", "2021", "2022", "2023", "2024", "2025", "2026", "2027" };
	}
}
