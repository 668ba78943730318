/*
 * Turns Scia Engineer selections into BIM import models. Each import asks the Scia API for a SAF
 * file, converts it into a SAF model, and passes that model to the SAF converter, which builds the
 * ModelBIM output. The steps run in a fixed order: progress stage, cancellation check, fetch,
 * convert, cancellation check, import. A finally block then writes the persistence registry back
 * to disk. The registry is loaded once in the constructor and saved only when persistToDisk is
 * set. A non-null skipped collection marks the hub path, which changes how project-change failures
 * and coincident-node members are handled.
 */
using SyneLin.OpenModel;
using ZalbeTia.SciaApi;
using PrideZa.Diagnostics;
using PrideZa.Plugin;
using PrideZa.SAF2IOM;
using PrideZa.SAF2IOM.BimApi;
using PrideZa.BimImporter;
using PrideZa.BimImporter.Extensions;
using PrideZa.BimImporter.Persistence;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace ZalbeTia
{
	internal class SciaApplication : ApplicationBIMAsync, IBimIdMapAccess
	{
		private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("prideza.zalbetia.sciaapplication");

		/// <summary>
		/// The storage file sits in the working directory and is rewritten whole on every save.
		/// </summary>
		private const string PersistencyStorage = "bimapi-data.json";

		private readonly string _persistencyStoragePath;
		private readonly string _workingDirectory;
		private readonly ISAFConverter _converter;
		private readonly ISciaApi _sciaApi;
		private readonly IProject _project;
		private readonly IFilePersistence _persistence;
		private readonly Saf2BimApiModelConverter _saf2BimApiModelConverter;

		private readonly IProgressMessaging _progressMessaging;
		/// <summary>
		/// When false, LoadData and SaveData return at once, so the persistence data lives only in
		/// memory.
		/// </summary>
		private readonly bool _persistToDisk;
		/// <summary>
		/// Takes effect only on calls that pass a skipped collection; the base-class overrides pass
		/// null and so never leave members out.
		/// </summary>
		private readonly bool _leaveOutMembersWithCoincidentNodes;

		protected override string ApplicationName => "Scia Engineer";

		public SciaApplication(ISciaApi sciaApi, ISAFConverter safConverter, IFilePersistence persistence, IProject project, string workingDirectory, IProgressMessaging progressMessaging, bool persistToDisk, bool leaveOutMembersWithCoincidentNodes = false)
		{
			_sciaApi = sciaApi;
			_converter = safConverter;
			_project = project;
			_persistence = persistence;
			_workingDirectory = workingDirectory;
			_saf2BimApiModelConverter = new Saf2BimApiModelConverter();
			_progressMessaging = progressMessaging;
			_persistToDisk = persistToDisk;
			_leaveOutMembersWithCoincidentNodes = leaveOutMembersWithCoincidentNodes;
			_persistencyStoragePath = Path.Combine(workingDirectory, PersistencyStorage);
			// Must run after _persistencyStoragePath and _persistence are assigned; a missing file
			// leaves the persistence unchanged.
			LoadData();
		}

		/// <summary>
		/// Activation has no Scia-side action; the task completes at once.
		/// </summary>
		protected override Task ActivateInBIMAsync(List<PrideZa.Plugin.BIMItemId> items)
		{
			return Task.CompletedTask;
		}

		/// <summary>
		/// Hub-mode export of the iom-id ↔ link-token registry, taken from the project when it
		/// provides one; otherwise the registry is empty.
		/// </summary>
		public IReadOnlyCollection<(int iomId, string stableToken)> ExportIdMap()
			=> (_project as IBimIdMapAccess)?.ExportIdMap() ?? Array.Empty<(int, string)>();

		/// <summary>
		/// Does nothing when the project does not implement IBimIdMapAccess, because the
		/// null-conditional skips the call.
		/// </summary>
		public void ImportIdMap(IEnumerable<(int iomId, string stableToken)> entries)
			=> (_project as IBimIdMapAccess)?.ImportIdMap(entries);

		/// <summary>
		/// Hub entry: exact selection only, and an empty selection yields an empty model instead of
		/// an exception.
		/// </summary>
		public Task<ModelBIM> ImportActiveModelAsync(CountryCode countryCode, RequestedItemsType requestedType,
			ICollection<SkippedItem> skipped)
			=> ImportActiveAsync(countryCode, requestedType, withSurroundings: false, refuseEmptySelection: false, skipped);

		public Task<List<ModelBIM>> ImportSelectionModelsAsync(CountryCode countryCode,
			List<BIMItemsGroup> items, ICollection<SkippedItem> skipped)
			=> ImportSelectionAsync(countryCode, items, skipped);

		/// <summary>
		/// Base-class entry: includes surroundings and throws on an empty selection; with skipped
		/// null, a project change returns null instead of a link failure.
		/// </summary>
		protected override Task<ModelBIM> ImportActiveAsync(CountryCode countryCode, RequestedItemsType requestedType)
			=> ImportActiveAsync(countryCode, requestedType, withSurroundings: true, refuseEmptySelection: true, skipped: null);

		protected override Task<List<ModelBIM>> ImportSelectionAsync(CountryCode countryCode, List<BIMItemsGroup> items)
			=> ImportSelectionAsync(countryCode, items, skipped: null);

		/// <summary>
		/// Imports the current Scia selection. <paramref name="withSurroundings"/> and
		/// <paramref name="refuseEmptySelection"/> define the two legacy behaviours: the undecorated entry
		/// imports objects with their in-substructure surroundings and throws when nothing is selected,
		/// while the hub path imports the exact selection and quietly answers an empty model.
		/// </summary>
		private async Task<ModelBIM> ImportActiveAsync(
			CountryCode countryCode,
			RequestedItemsType requestedType,
			bool withSurroundings,
			bool refuseEmptySelection,
			ICollection<SkippedItem> skipped)
		{
			try
			{
				_progressMessaging?.SetStageLocalised(1, 0, LocalisedMessage.OnBimOperations, [ApplicationName]);
				ThrowIfCancelled();

				ModelBIM model;
				// The connections branch always requests the selection without surroundings,
				// whatever withSurroundings says.
				if (requestedType == RequestedItemsType.ConnectionsInSubstructure)
				{
					_logger.LogDebug("Importing connections");

					var safFilenameGuidsTuple = await _sciaApi.GetSelection(false);

					ThrowIfCancelled();

					// A null guid list compares as not equal to zero here, so conversion proceeds
					// in that case.
					if (safFilenameGuidsTuple.Item2?.Count == 0)
					{
						if (refuseEmptySelection)
							// No members or connections selected.
							throw new Exception(PrideZa.Translation.Resources.CheckBot_No_items_selected);

						// The hub mode: answer with an empty model instead of failing the whole CalculationModel.
						_logger.LogDebug("Empty connection selection; answering with an empty model");
						model = EmptyModel(requestedType);
					}
					else
					{
						// Coincident-node members are left out only when the flag is set and a
						// skip collector exists.
						SAFModel safModel = ConvertSafFile(safFilenameGuidsTuple.Item1, countryCode, _leaveOutMembersWithCoincidentNodes && skipped != null);

						ThrowIfCancelled();

						_progressMessaging?.SetStageLocalised(1, 0, LocalisedMessage.ProcessConnectionsInSubstructure);

						model = _converter.ImportConnections(safModel, countryCode);
						// Runs after the import so that the skipped members recorded during
						// conversion are all present.
						ReportSkippedMembers(safModel, skipped);
					}
				}
				else
				{
					_logger.LogDebug($"Importing substructure (withSurroundings={withSurroundings})");
					var safFilenameGuidsTuple = await _sciaApi.GetSelection(withSurroundings);

					ThrowIfCancelled();

					if (safFilenameGuidsTuple.Item2.Count == 0)
					{
						if (refuseEmptySelection)
							// No members or connections selected.
							throw new Exception(PrideZa.Translation.Resources.CheckBot_No_items_selected);

						_logger.LogDebug("Empty substructure selection; answering with an empty model");
						model = EmptyModel(requestedType);
					}
					else
					{
						SAFModel safModel = ConvertSafFile(safFilenameGuidsTuple.Item1, countryCode, _leaveOutMembersWithCoincidentNodes && skipped != null);

						ThrowIfCancelled();

						// Only the substructure branch hands the selected guids to the model; the
						// connections import gets none.
						safModel.Selection = safFilenameGuidsTuple.Item2;

						_progressMessaging?.SetStageLocalised(1, 0, LocalisedMessage.ProcessObjectsInSubstructure);

						model = _converter.ImportMember(safModel, countryCode);
						ReportSkippedMembers(safModel, skipped);
					}
				}

				return model;
			}
			catch (ProjectBackUpFolderChangedException ex) when (skipped != null)
			{
				throw ProjectChanged(ex);
			}
			catch (ProjectBackUpFolderChangedException ex)
			{
				_logger.LogWarning(ex.Message);
				return null;
			}
			finally
			{
				// Runs on success, cancellation and failure alike, so registry changes made before
				// an exception are still written.
				SaveData();
			}
		}

		/// <summary>
		/// Every collection is a fresh empty instance rather than null, and RequestedItems echoes
		/// the caller's request type.
		/// </summary>
		private static ModelBIM EmptyModel(RequestedItemsType requestedType) => new ModelBIM
		{
			Model = new OpenModel(),
			Items = new List<BIMItemId>(),
			Messages = new SyneLin.OpenModel.Message.OpenMessages(),
			Results = new SyneLin.OpenModel.Result.OpenModelResult(),
			RequestedItems = requestedType
		};

		private async Task<List<ModelBIM>> ImportSelectionAsync(CountryCode countryCode, List<BIMItemsGroup> items, ICollection<SkippedItem> skipped)
		{
			try
			{
				_logger.LogDebug("Sync of imported objects");
				_progressMessaging?.SetStageLocalised(1, 0, LocalisedMessage.SynchronizeItems);

				// Only items whose persistence token resolves contribute a SAF guid; the rest are
				// silently dropped.
				var safFileName = await _sciaApi.GetObjects(GetGuidsToImport(items));

				ThrowIfCancelled();

				// Same rule as the active import: member skipping needs both the flag and a skip
				// collector.
				SAFModel safModel = ConvertSafFile(safFileName, countryCode, _leaveOutMembersWithCoincidentNodes && skipped != null);

				ThrowIfCancelled();

				_progressMessaging?.SetStageLocalised(1, 0, LocalisedMessage.ProcessObjects);
				IReadOnlyList<ModelBIM> modelBims = _converter.Import(safModel, items, countryCode);
				ReportSkippedMembers(safModel, skipped);
				return modelBims.ToList();
			}
			catch (ProjectBackUpFolderChangedException ex) when (skipped != null)
			{
				throw ProjectChanged(ex);
			}
			catch (ProjectBackUpFolderChangedException ex)
			{
				_logger.LogWarning(ex.Message);
				return null;
			}
			finally
			{
				// The finishing message and the save happen even when the import throws.
				_progressMessaging?.SendMessageLocalised(MessageSeverity.Info, LocalisedMessage.FinishingJobInProgram);
				SaveData();
			}
		}

		private void ThrowIfCancelled()
		{
			// Without progress messaging there is no cancellation flag, so the import is never
			// cancelled here.
			if (_progressMessaging?.GetCancellationFlag() ?? false)
				throw new OperationCanceledException();
		}

		private IEnumerable<Guid> GetGuidsToImport(List<BIMItemsGroup> items)
		{
			// OfType filters out null lookups and any token that is not a PersistenceToken, so the
			// result can be shorter than the item list.
			return items.SelectMany(x => x.Items)
						.Select(x => _project.GetPersistenceToken(x.Id))
						.OfType<PersistenceToken>()
						.Select(x => x.SafId);
		}

		internal void LoadData()
		{
			if (!_persistToDisk)
				return;

			if (File.Exists(_persistencyStoragePath))
			{
				using var stream = File.Open(_persistencyStoragePath, FileMode.Open, FileAccess.Read, FileShare.Read);
				using var reader = new StreamReader(stream);
				_persistence.Load(reader);
			}
		}

		internal void SaveData()
		{
			if (!_persistToDisk)
				return;

			_progressMessaging?.SetStageLocalised(1, 0, LocalisedMessage.FinishingJobInProgram);
			// FileMode.Create truncates an existing file, so the registry is replaced rather than
			// appended.
			using var stream = File.Open(_persistencyStoragePath, FileMode.Create, FileAccess.Write);
			using var writer = new StreamWriter(stream);
			_persistence.Save(writer);
		}

		private static LinkFailureException ProjectChanged(ProjectBackUpFolderChangedException changed)
			=> new LinkFailureException(LinkFailureCode.ProjectChanged, changed.Message, exception: changed);

		/// <summary>
		/// Surfaces the members that the converter withheld as <see cref="SkippedItemKind.Member"/> entries
		/// so the session can echo them as <c>.ideaCommon HubMessages</c>. A null <paramref name="skipped"/>
		/// skips the whole block.
		/// </summary>
		private void ReportSkippedMembers(SAFModel safModel, ICollection<SkippedItem> skipped)
		{
			if (skipped == null)
				return;

			// Each skipped member becomes one Member entry carrying its Scia id, the project's IOM
			// id lookup, its name, and both node names as detail.
			foreach (var member in safModel.SkippedMembers)
				skipped.Add(new SkippedItem(SkippedItemKind.Member,
					member.Id,
					_project.GetIomIdOrZero(member.Id),
					member.Name,
					SkipReason.NodesAreCoincident,
					new[] { member.FirstNodeName, member.SecondNodeName }));
		}

		private SAFModel ConvertSafFile(string path, CountryCode countryCode, bool skipMembersWithCoincidentNodes)
		{
			try
			{
				_progressMessaging?.SetStageLocalised(1, 0, LocalisedMessage.ConvertFromContainer);
				// Any conversion failure is reported to the user and logged before being rethrown.
				return _saf2BimApiModelConverter.Convert(path, countryCode, skipMembersWithCoincidentNodes);
			}
			catch (Exception ex)
			{
				// The SAF file is attached to the logged error.
				_progressMessaging?.SendMessageLocalised(MessageSeverity.Error, LocalisedMessage.PluginError);

				_logger.LogError("Failed to convert SAF", ex, CreateSafAttachment(path));
				// A bare throw preserves the original stack trace for the caller.
				throw;
			}
		}

		private static void SaveModelBIM(ModelBIM modelBim, string path)
		{
			// Debug-only IOM dump, skipped when the target directory does not exist.
			if (!Directory.Exists(Path.GetDirectoryName(path)))
			{
				// Only the directory is checked; the three target files are created or
				// overwritten.
				_logger.LogDebug("Skipping the IOM debug dump '" + path + "' — its directory does not exist.");
				return;
			}

			// Writes three files from one base path: for "C:\dump\m.xml" it writes m.xml, m.xmlR
			// and m.xmlM.
			SaveXML(modelBim.Model, path);
			SaveXML(modelBim.Results, path + "R");
			SaveXML(modelBim.Messages, path + "M");
		}

		private static void SaveXML<T>(T data, string path)
		{
			// A null part writes no file, so a model without results leaves no R file.
			if (data == null)
			{
				return;
			}

			var s = new XmlSerializer(typeof(T));

			// Writes UTF-16 with indentation; the writer is disposed even if serialization throws.
			using (var streamWriter = new System.Xml.XmlTextWriter(path, System.Text.Encoding.Unicode))
			{
				streamWriter.Formatting = System.Xml.Formatting.Indented;
				s.Serialize(streamWriter, data);
			}
		}

		// Builds a fresh SAF attachment stream per dispatch.
		private static Action<IIdeaAttachmentAppender> CreateSafAttachment(string path)
		{
			// Each invocation opens a new FileStream, so every dispatch reads the SAF file from
			// its start, and the stream is handed to the appender.
			return appender =>
			{
				appender.AppendAttachment(
					"saf.xlsx",
					"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
					new FileStream(path, FileMode.Open, FileAccess.Read));
			};
		}
	}
}
