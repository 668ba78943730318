using System;
using System.IO;
using System.Threading.Tasks;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimImporter;
using PrideZa.BimImporter.Persistence;
using PrideZa.Plugin;
using PrideZa.TeklaStructures.Plugin;

namespace PrideZa.TeklaStructuresPlugin
{
	/// <summary>Joins the open Tekla model to PrideZa: Checkbot started on a project, or the link the Model Coordinator is served.</summary>
	public class PrideZaClient
	{
		/// <summary>The main application the Checkbot workflow starts.</summary>
		private static readonly string[] CheckbotNames = { "IdeaCheckbot.exe", "IdeaCheckbot" };

		private readonly IPluginLogger _logger;
		private readonly PickerPrompts _prompts;
		private readonly IBimHostingFactory _hostingFactory;
		private readonly string _checkbotLocation;

		/// <param name="hostingFactory">How the link is handed to Checkbot; null for the gRPC hosting.</param>
		/// <param name="checkbotLocation">Checkbot's program; null to find it beside the link.</param>
		public PrideZaClient(IPluginLogger logger, PickerPrompts prompts, IBimHostingFactory hostingFactory, string checkbotLocation)
		{
			_logger = logger ?? new NullLogger();
			_prompts = prompts;
			_hostingFactory = hostingFactory;
			_checkbotLocation = checkbotLocation;
		}

		/// <summary>
		/// The client of the Model Coordinator: its models carry the members, and the fabrication
		/// around them (plates, folded plates, welds, bolts, cuts) goes by reference, through the
		/// physical stream.
		/// </summary>
		public static PrideZaClient WithFabricationByReference(IPluginLogger logger, PickerPrompts prompts) =>
			new PrideZaClient(logger, prompts, null, null);

		/// <summary>The link of the open Tekla model, keeping its ids in <paramref name="storage"/>.</summary>
		public IApplicationBIM GetBimLink(IProgressMessaging progress, IProjectStorage storage, BulkSelectionSource selection, BimImporterConfiguration importer) =>
			CreateApplication(progress, storage, new JsonPersistence(), selection, importer);

		/// <summary>
		/// Starts Checkbot on the project (null: the folder "PrideZa" beside the open model) and serves
		/// it the link until it ends.
		/// </summary>
		public async Task Run(string projectPath, string arguments)
		{
			string project = projectPath ?? DefaultProjectPath();
			IBimHostingFactory hosting = _hostingFactory ?? new GrpcBimHostingFactory();
			IProgressMessaging progress = hosting.InitGrpcClient(_logger);
			var persistence = new JsonPersistence();
			IApplicationBIM application = CreateApplication(progress, new ProjectStorageFactory().CreateStorage(persistence, project),
				persistence, BulkSelectionSource.Picker, new BimImporterConfiguration());
			if (arguments != null)
			{
				// The hosting starts Checkbot with the project and the link's address only.
				_logger.LogWarning($"The arguments '{arguments}' are not handed to Checkbot");
			}

			Directory.CreateDirectory(project);
			string checkbot = _checkbotLocation ?? FindCheckbot();
			_logger.LogInformation($"Checkbot '{checkbot}' runs on project '{project}'");
			await hosting.Create(application, _logger).RunAsync(checkbot, project);
		}

		private IApplicationBIM CreateApplication(IProgressMessaging progress, IProjectStorage storage, JsonPersistence persistence,
			BulkSelectionSource selection, BimImporterConfiguration importer)
		{
			var project = new Project(persistence);
			storage.Load();
			return new TeklaApplication(TeklaHubLink.GetHubAppName(), _logger, _prompts, selection, progress, storage, project, importer);
		}

		/// <exception cref="ApplicationException">No Tekla model is open.</exception>
		private static string DefaultProjectPath()
		{
			string modelPath = new Tekla.Structures.Model.Model().GetInfo().ModelPath;
			if (string.IsNullOrEmpty(modelPath))
			{
				throw new ApplicationException("No Tekla model is open.");
			}

			return Path.Combine(modelPath, "PrideZa");
		}

		/// <exception cref="ApplicationException">Checkbot is neither beside the link nor in the folder above it.</exception>
		private static string FindCheckbot()
		{
			string linkFolder = AppContext.BaseDirectory;
			foreach (string folder in new[] { linkFolder, Path.GetDirectoryName(Path.TrimEndingDirectorySeparator(linkFolder)) })
			{
				foreach (string name in CheckbotNames)
				{
					string candidate = folder == null ? null : Path.Combine(folder, name);
					if (candidate != null && File.Exists(candidate))
					{
						return candidate;
					}
				}
			}

			throw new ApplicationException($"Checkbot was not found beside the link in '{linkFolder}'.");
		}
	}
}
