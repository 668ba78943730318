using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using PrideZa.BimImporter;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.BimLinkHub.LinkClient;

namespace PrideZa.TeklaStructures.Plugin
{
	/// <summary>
	/// Exports the live Tekla model through the BIM API to Model Coordinator.
	/// </summary>
	internal static class TeklaHubLink
	{
		public static bool IsHostAlreadyLinked(int hostPid, PrideZa.Plugin.IPluginLogger logger)
		{
			return HubLinkGuard.IsHostAlreadyLinked(hostPid, "Tekla", HubLog.To(logger));
		}

		public static string GetHubAppName()
		{
			return GetTeklaAppName();
		}

		public static string GetOpenModelName(int teklaPid)
		{
			return GetTeklaWindowTitle(teklaPid);
		}

		/// <returns>The full path of the open model, or empty when it cannot be determined.</returns>
		public static string GetOpenModelPath()
		{
			try
			{
				// Returns empty when either the path or the name is empty, or when any Tekla call
				// fails.
				var info = new Tekla.Structures.Model.Model().GetInfo();
				return string.IsNullOrEmpty(info.ModelPath) || string.IsNullOrEmpty(info.ModelName)
					? ""
					: Path.Combine(info.ModelPath, info.ModelName);
			}
			catch
			{
				// The connection is already gone - there is no model left to name.
				return "";
			}
		}

		public static void Run(PrideZa.Plugin.IApplicationBIM app, HubProgressRelay progressRelay, BimImporterConfiguration importer, PrideZa.Plugin.IPluginLogger logger, int teklaPid, string preferredMcId = null, string mcArguments = null)
		{
			Action<string> log = HubLog.To(logger);
			var dataService = new HubLinkDataService(
				app,
				SourceRole.Remote,
				progressRelay,
				log,
				null,
				importer,
				new PrideZa.TeklaStructures.PhysicalStream.TeklaPhysicalModelSource(log),
				false);

			var options = BuildOptions(GetTeklaAppName(), GetModelName(), teklaPid, preferredMcId, mcArguments);

			HubLinkSession.Run(dataService, options, logger);
		}

		/// <remarks>
		/// The Tekla version is taken from the plugin assembly name.
		/// </remarks>
		private static string GetTeklaAppName()
		{
			string assemblyName = Assembly.GetExecutingAssembly().GetName().Name ?? string.Empty;
			// Same pattern as the version detection in Program. "...Plugin2026" gives "Tekla
			// Structures 2026". Keep the two in step.
			Match match = Regex.Match(assemblyName, @"Plugin(\d{4})");
			return match.Success
				? "Tekla Structures " + match.Groups[1].Value
				: "Tekla Structures";
		}

		private static string GetModelName()
		{
			try
			{
				// "C:\Models\Bridge\" gives "Bridge". Without TrimEnd, GetFileName of a path
				// ending in a separator returns "".
				string modelPath = new Tekla.Structures.Model.Model().GetInfo().ModelPath;
				return string.IsNullOrEmpty(modelPath)
					? ""
					: Path.GetFileName(modelPath.TrimEnd(Path.DirectorySeparatorChar));
			}
			catch
			{
				// The connection is already gone - there is no model left to name.
				return "";
			}
		}

		private static string GetTeklaWindowTitle(int teklaPid)
		{
			// A pid of 0 means no Tekla parent was found.
			if (teklaPid <= 0)
			{
				return "";
			}
			try
			{
				using (var process = Process.GetProcessById(teklaPid))
				{
					// MainWindowTitle is empty when the process has no main window.
					return process.MainWindowTitle?.Trim() ?? "";
				}
			}
			catch
			{
				return "";
			}
		}

		internal static HubLinkSessionOptions BuildOptions(string appName, string projectName, int teklaPid, string preferredMcId, string mcArguments)
		{
			return new HubLinkSessionOptions
			{
				Topology = LinkTopology.ConnectOrCreate,
				AppName = appName,
				ProjectName = projectName,
				HostPid = teklaPid,
				McId = preferredMcId,
				McArguments = mcArguments,
				// The link ends when the Tekla process exits.
				Policy = new LinkLifetimePolicy { WatchHostProcess = true }
			};
		}
	}
}
