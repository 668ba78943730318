using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32;
using Tekla.Structures.Model.Operations;
using PrideZa.Plugin;
using PrideZa.TeklaStructuresPlugin;
using PrideZa.Diagnostics;
using PrideZa.BimLinkHub.LinkClient;
using PrideZa.BimLinkHub.WizardProtocol;

namespace PrideZa.TeklaStructures.Plugin
{
	/// <summary>
	/// Entry point: sets up diagnostics and assembly resolution before anything touches Tekla, then
	/// runs one of the two workflows.
	/// </summary>
	class Program
	{
		// Must be alive for a whole Tekla session, and explicitly disposed when the process exits.
		private static IDisposable ideaDiagnostics;

		// The exact version (like "2026.0") decides which Tekla installation a missing Tekla.Structures.* assembly is loaded from.
		// It is null when the version cannot be detected from the plugin assembly name.
		private static string teklaVersion;
		/// <summary>
		/// The Tekla bin directory for teklaVersion, such as "&lt;MainDir&gt;\2026.0\bin". It is
		/// null when the version is unknown, the registry key is missing or the directory does not
		/// exist.
		/// </summary>
		private static string teklaInstallationDirectory;
		// The directory of the plugin assembly, probed for assemblies Tekla does not ship.
		private static string pluginDirectory;

		// The registry key format follows https://github.com/tekla/open-api-samples, TeklaInstallation.cs
		private const string TeklaStructuresSetupKey = @"SOFTWARE\Trimble\Tekla Structures\{0}\setup";

		[DllImport("user32.dll", CharSet = CharSet.Unicode)]
		private static extern int MessageBoxW(IntPtr window, string text, string caption, uint type);
		// MB_ICONWARNING | MB_SETFOREGROUND | MB_TOPMOST
		private const uint MB_ICONWARNING = 0x00000030;
		private const uint MB_TOPMOST = 0x00040000;
		private const uint MB_SETFOREGROUND = 0x00010000;

		/// <summary>
		/// Created with the type, before Main runs, so every method here can log through it,
		/// including the resolve handler.
		/// </summary>
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("TeklaStructures.Plugin");

		/// <summary>
		/// Assemblies already reported as unresolved. The comparison ignores case, so "Foo" and
		/// "foo" are logged once. Access is locked because AssemblyResolve can fire on any thread.
		/// </summary>
		private static readonly HashSet<string> unresolvedAssemblies = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		private static void Main(string[] args)
		{
			// Hooked first, so the diagnostics are also disposed when Main returns early.
			AppDomain.CurrentDomain.ProcessExit += CurrentDomain_ProcessExit;
			ideaDiagnostics = IdeaDiagnostics.Init("TeklaStructures.Plugin.log",
				false,
				"<sentry-dsn>",
				true,
				"TeklaStructures.Plugin",
				"teklaPlugin");

			ideaLogger.LogEventInformation(new PrideZa.Diagnostics.UserEvents.ApplicationStartedEvent());
			Tools.AttachDebugger("IDEA_BIM_MODE");

			// Must run before anything touches Tekla, so missing Tekla assemblies can be resolved.
			InitializeAssemblyResolution();
			// Registered only after the directories are computed, because the handler reads those
			// fields without any further setup.
			AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainAssemblyResolve;

			ideaLogger.LogDebug("Start TeklaStructures.Plugin");
			LogTeklaEnvironment();
			// A broken installation stops here with a message box, instead of failing at the first
			// Tekla call inside Run.
			if (!TryLoadTeklaOpenApi())
			{
				return;
			}

			// Run is kept out of line, so the Tekla types it uses are only resolved when it is
			// compiled, after the handler is in place.
			Run(args);
		}

		/// <summary>
		/// Loads the Tekla Open API up front.
		/// </summary>
		/// <remarks>
		/// A broken Tekla installation is reported to the user instead of crashing the plugin.
		/// </remarks>
		private static bool TryLoadTeklaOpenApi()
		{
			try
			{
				foreach (var assembly in GetTeklaOpenApi())
				{
					ideaLogger.LogInformation($"Tekla Open API loaded: {assembly.FullName}, location '{assembly.Location}'");
				}

				return true;
			}
			catch (Exception ex) when (ex is FileNotFoundException || ex is FileLoadException || ex is BadImageFormatException || ex is TypeLoadException)
			{
				ideaLogger.LogWarning("The Tekla Open API cannot be loaded, the link has to be integrated again", ex);
				ShowLinkBrokenMessage();
				return false;
			}
		}

		/// <remarks>
		/// Kept out of line so a missing Tekla assembly fails while this method is compiled, where the caller can catch it.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Assembly[] GetTeklaOpenApi()
		{
			// Touching one type from each assembly forces both to load here, inside the caller's
			// try.
			return new[] { typeof(Operation).Assembly, typeof(Tekla.Structures.Identifier).Assembly };
		}

		/// <remarks>
		/// Everything that touches Tekla lives here rather than in Main, which has to hook the assembly resolution first.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void Run(string[] args)
		{
			try
			{
				IPluginLogger plog = PrideZa.Diagnostics.PluginAdapter.PluginLogger.GetPluginLogger("teklastrctures.bimapilink");

				// Model Coordinator launches the plugin with "MC <TeklaPid> [ModelCoordinatorId]".
				var launch = TeklaLaunchArguments.Parse(args);
				// Without a pid argument the parent process is used. The value is 0 when the
				// parent is not TeklaStructures.
				int teklaPid = launch.TeklaPid ?? FindLaunchingTeklaPid();
				ideaLogger.LogInformation("Serving Tekla process {TeklaPid}.", teklaPid);

				// A launch from Model Coordinator brings the decision along, so there is no question for the user to answer.
				WizardDecision decision;

				// A Model Coordinator id means attaching to that coordinator. "MC" without an id
				// runs the workflow without asking. Any other launch asks the user.
				if (launch.ModelCoordinatorId != null)
				{
					decision = new WizardDecision { Destination = WizardDestination.ModelCoordinator, ModelCoordinatorId = launch.ModelCoordinatorId };
				}
				else if (launch.IsModelCoordinatorWorkflow)
				{
					ideaLogger.LogInformation("No Model Coordinator to attach to - taking the MC workflow without the launcher.");
					decision = new WizardDecision { Destination = WizardDestination.ModelCoordinatorWorkflow };
				}
				else
				{
					decision = AskTheLauncher(plog, teklaPid);
				}
				// None comes from a cancelled launcher or from a Tekla that is already linked.
				if (decision.Destination == WizardDestination.None)
				{
					ideaLogger.LogInformation("The Checkbot launcher was cancelled - nothing to do.");
					return;
				}

				// Every destination except Checkbot and None goes through the hub link.
				if (decision.Destination != WizardDestination.Checkbot)
				{
					ideaLogger.LogDebug($"Taking the Model Coordinator workflow: {decision.Destination}.");
					var client = PrideZaClient.WithFabricationByReference(plog, EnglishPickerPrompts());
					ideaLogger.LogDebug("PrideZaClient created.");

					// A console process has no SynchronizationContext. A plain one is installed so
					// code that captures SynchronizationContext.Current does not get null.
					if (SynchronizationContext.Current == null)
					{
						SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
					}

					var progress = new HubProgressRelay();
					var importer = new PrideZa.BimImporter.BimImporterConfiguration();
					var storage = new PrideZa.BimApiLink.Persistence.InMemoryProjectStorage();
					var bimLink = client.GetBimLink(progress, storage, BulkSelectionSource.Picker, importer);
					// Only the ModelCoordinator destination names a specific coordinator. Other
					// destinations pass null.
					TeklaHubLink.Run(bimLink, progress, importer, plog, teklaPid, decision.Destination == WizardDestination.ModelCoordinator ? decision.ModelCoordinatorId : null, decision.BuildTargetArguments());
				}
				else
				{
					PrideZaClient client = new PrideZaClient(plog, EnglishPickerPrompts(), null, null);
					ideaLogger.LogDebug("PrideZaClient created.");

					// Blank means the default, not an argument to pass.
					string start = WizardHandOver.NullIfEmpty(decision.ProjectPath);
					string customArgs = WizardHandOver.NullIfEmpty(decision.CreateArguments);
					if (start != null)
					{
						// Creates any missing parent folders and does nothing when the folder
						// already exists.
						Directory.CreateDirectory(start);
					}
					ideaLogger.LogInformation("Checkbot workflow for project '{ProjectPath}' with arguments '{Arguments}'.", start, customArgs);
					// Wait wraps a failure in AggregateException, so it reaches the general catch
					// below, not the ApplicationException one.
					client.Run(start, customArgs).Wait();
				}
			}
			catch (ApplicationException ex)
			{
				//the most important part is to log full exception to the plugin log
				ideaLogger.LogWarning("Export to IdeaConnection run failed with error ", ex);

				//notify user that error occured
				Console.WriteLine(ex.InnerException != null ? ex.InnerException.Message : ex.Message);

				//notify Tekla that error occured
				Operation.DisplayPrompt(ex.Message);
			}
			catch (Exception ex)
			{
				//the most important part is to log full exception to the plugin log
				ideaLogger.LogError("Export to IdeaConnection run failed with error ", ex);

				//notify user that error occured
				var innerMostEx = ex.GetNonAggregatedException();
				Console.WriteLine(innerMostEx.Message);

				//notify Tekla that error occured
				Operation.DisplayPrompt(innerMostEx.Message);

				// An ApplicationException is only reported. Any other failure is rethrown after it
				// has been logged and shown.
				throw;
			}
			// Not reached on cancel, which returns early, nor when an exception is rethrown.
			ideaLogger.LogInformation("Run exitting.");
		}

		/// <summary>
		/// The prompts shown in Tekla while picking, in English.
		/// </summary>
		/// <returns>
		/// An instance of <see cref="PickerPrompts"/> with English strings for picker prompts.
		/// </returns>
		private static PickerPrompts EnglishPickerPrompts()
		{
			return new PickerPrompts(
				"Select Connection Point",
				"Select connected beams",
				"Select parts of the connection.",
				"Create bulk selection");
		}

		/// <summary>
		/// Asks the user where to start, unless Model Coordinator is already serving this Tekla.
		/// </summary>
		/// <returns>
		/// <see cref="WizardDestination.None"/> when the user cancelled or Tekla is already linked; otherwise the user's decision.
		/// </returns>
		private static WizardDecision AskTheLauncher(IPluginLogger pluginLogger, int teklaPid)
		{
			// Checked before the question is built, so a second launch on a linked Tekla does not
			// open the launcher.
			if (TeklaHubLink.IsHostAlreadyLinked(teklaPid, pluginLogger))
			{
				ideaLogger.LogInformation("This Tekla is already linked to a Model Coordinator - nothing to ask.");
				Operation.DisplayPrompt("This model is already connected to PrideZa Model Coordinator.");
				return new WizardDecision { Destination = WizardDestination.None };
			}

			var question = new WizardQuestion {
				SourceApp = TeklaHubLink.GetHubAppName(),
				SourceFile = TeklaHubLink.GetOpenModelName(teklaPid),
				SourceModelPath = TeklaHubLink.GetOpenModelPath(),
				CanReachModelCoordinator = true,
			};
			return WizardLauncher.Ask(question, pluginLogger);
		}

		private static int FindLaunchingTeklaPid()
		{
			using (var current = Process.GetCurrentProcess())
			using (var parent = current.TryGetParentProcess())
			{
				// 0 when there is no parent or the parent is another program. A pid of 0 later
				// yields an empty window title.
				return parent != null && string.Equals(parent.ProcessName, "TeklaStructures", StringComparison.OrdinalIgnoreCase)
					? parent.Id
					: 0;
			}
		}

		/// <summary>
		/// Computed up front, so the resolution handler never touches the registry itself.
		/// </summary>
		private static void InitializeAssemblyResolution()
		{
			// The version comes first because the installation directory is looked up by it.
			teklaVersion = GetTeklaVersionFromExecutingAssembly();
			teklaInstallationDirectory = TryGetTeklaInstallationDirectory(teklaVersion);
			pluginDirectory = TryGetPluginDirectory();
		}

		private static Assembly CurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
		{
			var assemblyName = new AssemblyName(args.Name);
			// Tekla.* and Trimble.* names try the Tekla installation first, so the installed copy
			// wins over one in the plugin folder. Other assemblies prefer the plugin directory.
			var resolvedAssembly = IsTeklaAssembly(assemblyName)
				? (TryLoadAssemblyFrom(teklaInstallationDirectory, assemblyName, "the Tekla installation directory") ?? TryLoadAssemblyFrom(pluginDirectory, assemblyName, "the plugin directory"))
				: (TryLoadAssemblyFrom(pluginDirectory, assemblyName, "the plugin directory") ?? TryLoadAssemblyFrom(teklaInstallationDirectory, assemblyName, "the Tekla installation directory"));
			// Routine probes are not logged.
			if (resolvedAssembly == null && !IsRoutinelyMissing(assemblyName))
			{
				// Logged once per assembly, not on every resolve.
				lock (unresolvedAssemblies)
				{
					if (unresolvedAssemblies.Add(assemblyName.Name))
					{
						ideaLogger.LogDebug($"Assembly {args.Name} was not resolved, neither the Tekla installation directory '{teklaInstallationDirectory}' nor the plugin directory '{pluginDirectory}' contains it");
					}
				}
			}

			// Null lets the runtime report its usual load failure.
			return resolvedAssembly;
		}

		private static bool IsTeklaAssembly(AssemblyName assemblyName)
		{
			return assemblyName.Name.StartsWith("Tekla.", StringComparison.OrdinalIgnoreCase)
				|| assemblyName.Name.StartsWith("Trimble.", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Satellite resources, serializer stubs and compiler artifacts - resolvers probe for those as their normal behaviour.
		/// </summary>
		private static bool IsRoutinelyMissing(AssemblyName assemblyName)
		{
			return assemblyName.Name.EndsWith(".resources", StringComparison.OrdinalIgnoreCase)
				|| assemblyName.Name.EndsWith(".XmlSerializers", StringComparison.OrdinalIgnoreCase)
				|| assemblyName.Name.Equals("Microsoft.GeneratedCode", StringComparison.OrdinalIgnoreCase);
		}

		/// <returns>null when the directory does not contain the assembly or it cannot be loaded.</returns>
		private static Assembly TryLoadAssemblyFrom(string directory, AssemblyName assemblyName, string directoryDescription)
		{
			if (string.IsNullOrEmpty(directory))
			{
				return null;
			}
			try
			{
				// Satellite assemblies sit in a culture subfolder. For example, culture "de" and
				// name "Foo.resources" give "<directory>\de\Foo.resources.dll".
				string assemblyPath = string.IsNullOrEmpty(assemblyName.CultureName)
					? Path.Combine(directory, assemblyName.Name + ".dll")
					: Path.Combine(directory, assemblyName.CultureName, assemblyName.Name + ".dll");
				if (!File.Exists(assemblyPath))
				{
					return null;
				}
				// The file found may carry a different version than the one requested. Both
				// versions are logged.
				var assembly = Assembly.LoadFrom(assemblyPath);
				ideaLogger.LogDebug($"Assembly {assemblyName.Name} {assemblyName.Version} resolved from {directoryDescription} as {assembly.GetName().Version}: {assemblyPath}");
				return assembly;
			}
			catch (Exception exception)
			{
				ideaLogger.LogDebug($"Assembly {assemblyName.Name} not resolved from {directoryDescription} '{directory}' due to  {exception.Message}", exception);
				return null;
			}
		}

		/// <returns>null when the directory cannot be determined.</returns>
		private static string TryGetPluginDirectory()
		{
			try
			{
				return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			}
			catch (Exception exception)
			{
				ideaLogger.LogDebug($"The plugin directory was not determined due to  {exception.Message}", exception);
				return null;
			}
		}

		private static void CurrentDomain_ProcessExit(object sender, EventArgs e)
		{
			// Unhooked first, so resolves during shutdown no longer log through diagnostics that
			// are being disposed.
			AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomainAssemblyResolve;
			ideaLogger.LogEventInformation(new PrideZa.Diagnostics.UserEvents.ApplicationExitedEvent(0));
			ideaDiagnostics.Dispose();
			ideaDiagnostics = null;
		}

		private static string GetTeklaVersionFromExecutingAssembly()
		{
			string assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
			// An assembly named "...Plugin2026" gives "2026.0". Only the first match counts.
			Match match = Regex.Match(assemblyName, @"Plugin(\d{4})");
			if (match.Success)
			{
				string teklaVersion = match.Groups[1].Value + ".0";
				ideaLogger.LogDebug($"Detected Tekla version from assembly name '{assemblyName}': {teklaVersion}");
				return teklaVersion;
			}

			// Not fatal: resolution then falls back to the plugin directory only.
			ideaLogger.LogWarning($"Could not detect Tekla version from assembly name '{assemblyName}', the Tekla installation directory will not be used to resolve assemblies");
			return null;
		}

		/// <returns>null when the directory cannot be determined.</returns>
		private static string TryGetTeklaInstallationDirectory(string version)
		{
			if (version == null)
			{
				return null;
			}
			try
			{
				return GetTeklaInstallationDirectory(version);
			}
			catch (Exception exception)
			{
				ideaLogger.LogDebug($"Tekla {version} installation directory was not found due to  {exception.Message}", exception);
				return null;
			}
		}

		/// <summary>
		/// Logs which Tekla the plugin is built for and which process started it.
		/// </summary>
		private static void LogTeklaEnvironment()
		{
			// Called after InitializeAssemblyResolution, so these fields are already set.
			ideaLogger.LogInformation($"Plugin is built for Tekla {teklaVersion ?? "<unknown>"}, its installation directory is '{teklaInstallationDirectory ?? "<not found>"}', the plugin directory is '{pluginDirectory}'");
			try
			{
				using (var current = Process.GetCurrentProcess())
				using (var parent = current.TryGetParentProcess())
				{
					if (parent == null)
					{
						return;
					}

					// Reading MainModule can throw, for example on another process's bitness or
					// access rights. The catch below handles that.
					string executablePath = parent.MainModule?.FileName;
					string executableVersion = executablePath == null ? "unknown" : FileVersionInfo.GetVersionInfo(executablePath).FileVersion;
					ideaLogger.LogInformation($"Started by process {parent.ProcessName} (id {parent.Id}), '{executablePath}', version {executableVersion}");
				}
			}
			catch (Exception ex)
			{
				//Not critical - only logged.
				ideaLogger.LogWarning($"Information about the parent process is not available due to  {ex.Message}", ex);
			}
		}

		/// <returns>null when the installation directory does not exist; throws when the registry key is missing.</returns>
		private static string GetTeklaInstallationDirectory(string version)
		{
			ideaLogger.LogDebug($"Find Tekla installation directory  {version}");

			string keyName = string.Empty;
			// For version "2026.0" this gives SOFTWARE\Trimble\Tekla Structures\2026.0\setup.
			keyName = string.Format(TeklaStructuresSetupKey, version);
			ideaLogger.LogDebug($"Finding setup by key name {keyName}");

			// The 64-bit view is opened explicitly, so a 32-bit process still reads the 64-bit
			// hive.
			using (var regKey64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
			using (var key = regKey64.OpenSubKey(keyName, false)) // Use `false` to open as read-only
			{
				if (key == null)
				{
					ideaLogger.LogDebug($"Registry key 'HKEY_LOCAL_MACHINE\\{keyName}' doesn't exists");
					throw new InvalidOperationException($"Registry key 'HKEY_LOCAL_MACHINE\\{keyName}' doesn't exists");
				}

				ideaLogger.LogDebug($"Found key {key.Name}");
				// Read the value of the specified key
				object envDir = key.GetValue("MainDir", string.Empty);
				ideaLogger.LogDebug($"Found environment directory  {envDir}");

				// MainDir "C:\TS" and version "2026.0" give "C:\TS\2026.0\bin". A "Partner "
				// prefix is dropped from the folder name.
				string installationDirectory = Path.Combine(envDir.ToString(), string.Format(@"{0}\bin", version.Replace("Partner ", String.Empty)));
				if (Directory.Exists(installationDirectory))
				{
					ideaLogger.LogDebug($"Tekla environment directory found at '{installationDirectory}'");
					return installationDirectory;
				}
			}

			// Null when the directory does not exist. A missing registry key throws instead.
			return null;
		}

		private static void ShowLinkBrokenMessage()
		{
			string host = TeklaHubLink.GetHubAppName();
			// No owner window. Topmost and foreground so the box is not hidden behind Tekla.
			MessageBoxW(IntPtr.Zero,
				$"PrideZa cannot load the {host} libraries, so the PrideZa link cannot start.\n\nOpen PrideZa, choose BIM links and integrate {host} again.",
				"PrideZa",
				MB_ICONWARNING | MB_TOPMOST | MB_SETFOREGROUND);
		}
	}
}
