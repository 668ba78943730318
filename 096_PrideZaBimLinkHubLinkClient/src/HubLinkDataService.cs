using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Google.Protobuf;
using Grpc.Core;
using PrideZa.BimImporter;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.BimLinkHub.PhysicalStream;
using PrideZa.Plugin;
using CountryCode = SyneLin.OpenModel.CountryCode;
using RequestedItemsType = PrideZa.Plugin.RequestedItemsType;
using SkippedItem = PrideZa.Plugin.SkippedItem;

namespace PrideZa.BimLinkHub.LinkClient
{
	/// <summary>
	/// gRPC implementation of LinkDataService: the HUB calls these methods
	/// when the user triggers an import; we call back into the host application and stream
	/// the resulting XML bytes back in chunks.
	/// </summary>
	public class HubLinkDataService : LinkDataService.LinkDataServiceBase
	{
		/// <summary>
		/// 64 KiB per packet. A 150,000-byte export goes out as 65,536 + 65,536 + 18,928 bytes.
		/// </summary>
		protected const int ChunkSize = 64 * 1024;

		private readonly IApplicationBIM _app;
		private readonly bool _fea;
		private readonly HubProgressRelay _progress;
		private readonly IMember1DResultsSource _member1DResults;
		private readonly IPhysicalModelSource _physicalModel;
		private readonly ExportSkippedItems _importerSkipped;

		public HubLinkDataService(
			IApplicationBIM app,
			SourceRole role,
			HubProgressRelay progress,
			System.Action<string> log,
			IMember1DResultsSource member1DResults = null,
			BimImporterConfiguration importer = null,
			IPhysicalModelSource physicalModel = null,
			bool leaveOutFailingItems = false)
		{
			_app = app;
			Role = role;
			_fea = role == SourceRole.Fea;
			_progress = progress;
			Log = log;
			_member1DResults = member1DResults;
			_physicalModel = physicalModel;

			// Skipped-item records are wired only when both an importer and leave-out are given.
			// Otherwise _importerSkipped stays null and every request reports no skipped items.
			if (importer != null && leaveOutFailingItems)
			{
				_importerSkipped = new ExportSkippedItems();
				importer.SkippedItems = _importerSkipped;
			}
		}

		/// <summary>
		/// Which stream this link is serving -- declared to the HUB so a BIM consumer
		/// is never linked into a piece of analysis software by mistake.
		/// </summary>
		public SourceRole Role { get; }

		/// <summary>
		/// The capabilities this link can actually serve (host variability): the
		/// physical model rides along only when the application implements it, so
		/// a link without it cannot be chosen for a physical session.
		/// </summary>
		public IReadOnlyList<string> Capabilities =>
			_physicalModel != null ? new[] { "physical-stream/1" } : new string[0];

		public override async Task GetPhysicalModel(GetPhysicalModelReq request,
			IServerStreamWriter<PhysicalItem> responseStream, ServerCallContext context)
		{
			if (_physicalModel == null)
			{
				Log("GetPhysicalModel: no physical model source");
				throw new RpcException(new Status(StatusCode.Unimplemented,
					"This link does not serve the physical model."));
			}

			// NativeIds is null for scopes that carry no id list, so the count falls back to 0.
			Log($"GetPhysicalModel: scope={request.ScopeCase} requested={request.NativeIds?.Items.Count ?? 0}");

			var streamed = await PhysicalModelStreamer.WriteAsync(
				_physicalModel, request, responseStream, context.CancellationToken);

			Log($"GetPhysicalModel: sent {streamed} entities");
		}

		protected System.Action<string> Log { get; }

		public override async Task GetModel(GetModelReq request, IServerStreamWriter<GetModelResp> responseStream,
			ServerCallContext context)
		{
			var country = HubCountryCode.ToOpenModel(request.CountryCode);
			var requested = MapRequested(request.RequestedItems);
			Log($"GetModel: country={country} items={requested}");

			await ExportAndStreamAsync(skipped =>
				ExportActiveSelectionAsync(country, requested, skipped), responseStream, context);
		}

		public override async Task GetModelForSelection(GetModelForSelectionReq request,
			IServerStreamWriter<GetModelResp> responseStream, ServerCallContext context)
		{
			var country = HubCountryCode.ToOpenModel(request.CountryCode);
			var groups = request.Groups
				.Select(g => new BIMItemsGroup
				{
					Id = g.Id,
					Type = MapRequested(g.Type),
					Items = g.Items.Select(i => new BIMItemId { Id = i.Id, Type = MapItemTypeToPlugin(i.Type) }).ToList(),
				})
				.ToList();
			Log($"GetModelForSelection: country={country} groups={groups.Count}");

			await ExportAndStreamAsync(skipped => ExportSelectionAsync(country, groups, skipped),
				responseStream, context);
		}

		/// <summary>
		/// Runs an export and streams the result together with the items the application
		/// left out of it, so the HUB can report them back to the user.
		/// </summary>
		private async Task ExportAndStreamAsync(
			System.Func<ICollection<SkippedItem>, Task<string>> export,
			IServerStreamWriter<GetModelResp> responseStream, ServerCallContext context)
		{
			var skipped = new List<SkippedItem>();
			var watch = System.Diagnostics.Stopwatch.StartNew();
			// The progress scope opens before the export so that progress written during the
			// export reaches this call's stream.
			_progress.BeginScope(responseStream, context.CancellationToken);
			string xml;
			try
			{
				xml = await export(skipped);
			}
			finally
			{
				// In finally, so the scope closes even when the export throws. Streaming starts
				// only after it has closed.
				await _progress.EndScopeAsync();
			}
			Log($"timing link.export: {watch.ElapsedMilliseconds} ms");
			await StreamModelWithIdMapAsync(xml, skipped, responseStream);
		}

		/// <summary>
		/// The export itself, on the active model-view selection. The real ones also
		/// record what the importer skips, via the importer configuration.
		/// </summary>
		protected virtual Task<string> ExportActiveSelectionAsync(
			CountryCode country, RequestedItemsType requested, ICollection<SkippedItem> skipped)
			=> WithImporterLeavingOut(skipped, () => _app.GetActiveSelectionModelXMLAsync(country, requested));

		/// <summary>
		/// The export itself, on an explicit selection. The real ones also record what
		/// the importer skips, via the importer configuration.
		/// </summary>
		protected virtual Task<string> ExportSelectionAsync(
			CountryCode country, System.Collections.Generic.List<BIMItemsGroup> groups,
			ICollection<SkippedItem> skipped)
			=> WithImporterLeavingOut(skipped, () => _app.GetModelForSelectionXMLAsync(country, groups));

		/// <summary>
		/// Points the per-import "leave out failing items" records at the request that
		/// is running now, runs the export, and hands the answer back. Other exporters
		/// never touch the records (single request at a time) and carry them along
		/// empty - which is what they do now too.
		/// </summary>
		private async Task<string> WithImporterLeavingOut(
			ICollection<SkippedItem> skipped, System.Func<Task<string>> export)
		{
			// This must run before the export, so the items the importer skips land in this
			// request's list and not in a previous one's.
			_importerSkipped?.Begin(skipped);
			return await export();
		}

		/// <summary>
		/// Type for anything that is neither a member nor a node: treated as a member for
		/// integrations, boundary area for FEA.
		/// </summary>
		protected virtual BIMItemType UnknownItemType => _fea ? BIMItemType.BoundaryArea : BIMItemType.Member;

		/// <summary>
		/// Hands back the HUB's layout-free source-identity dictionary so the application-internal
		/// ids embedded into the next export's native ids continue unchanged.
		/// Applied to the application before any export streams.
		/// </summary>
		public override Task<RestoreIdMapResp> RestoreIdMap(IdMap request, ServerCallContext context)
		{
			if (_app is IBimIdMapAccess access)
			{
				try
				{
					// The sent entries are imported first. The logged count is what the link holds
					// after the merge, which can differ from the number sent.
					access.ImportIdMap(request.Entries.Select(e => (e.IomId, e.SourceIdToken)));
					var count = access.ExportIdMap().Count;
					Log($"RestoreIdMap: link holds {count} entries ({request.Entries.Count} sent, next={request.NextIomId})");
				}
				catch (System.Exception exc)
				{
					Log($"RestoreIdMap failed: {exc}");
					// The exception is rethrown so the HUB sees the failure rather than an empty
					// success.
					throw;
				}
			}
			else
			{
				Log("RestoreIdMap: app does not expose IBimIdMapAccess; ignored");
			}
			return Task.FromResult(new RestoreIdMapResp());
		}

		private async Task StreamModelWithIdMapAsync(string xml, IReadOnlyList<SkippedItem> skipped,
			IServerStreamWriter<GetModelResp> responseStream)
		{
			var stream = System.Diagnostics.Stopwatch.StartNew();
			// Order on the wire: skipped items first, then the XML packets, then the id map last.
			foreach (var item in skipped)
			{
				Log($"left out {item}");
				await responseStream.WriteAsync(new GetModelResp { SkippedItem = HubSkippedItems.ToProto(item) });
			}
			var data = Encoding.UTF8.GetBytes(xml);
			// An empty export sends no packets but still sends the id map.
			for (var offset = 0; offset < data.Length; offset += ChunkSize)
			{
				var size = System.Math.Min(ChunkSize, data.Length - offset);
				var chunk = new GetModelResp
				{
					Packet = new ModelPacket
					{
						Data = ByteString.CopyFrom(data, offset, size),
					},
				};
				await responseStream.WriteAsync(chunk);
			}

			// Built after the export, so ids assigned during it are included.
			var idMap = BuildIdMap();
			await responseStream.WriteAsync(new GetModelResp { IdMap = idMap });
			Log($"sent {data.Length:N0} bytes + id map ({idMap.Entries.Count} entries, next={idMap.NextIomId})");
			Log($"timing link.stream: {stream.ElapsedMilliseconds} ms");
		}

		/// <summary>
		/// Snapshot of the application's source-identity dictionary (IBimIdMapAccess),
		/// sent alongside the model so a consumer can re-apply it across restarts.
		/// Empty when the app stores no explicit ids.
		/// </summary>
		private IdMap BuildIdMap()
		{
			// Protobuf string fields reject null, hence the fallback to an empty string.
			var proto = new IdMap { SourceApp = _app.GetApplicationName() ?? string.Empty };
			if (_app is IBimIdMapAccess access)
			{
				// NextIomId is the largest id plus one: entries 3, 7 and 5 give 8. No entries, or
				// only ids at or below 0, give 1.
				var next = 0;
				foreach (var (iomId, token) in access.ExportIdMap())
				{
					proto.Entries.Add(new IdMapEntry { IomId = iomId, SourceIdToken = token });
					if (iomId > next) next = iomId;
				}

				proto.NextIomId = next + 1;
			}

			return proto;
		}

		public override async Task GetMember1DResultsTyped(GetMember1DResultsReq request,
			IServerStreamWriter<Member1DResultsItem> responseStream, ServerCallContext context)
		{
			if (_member1DResults == null)
			{
				Log("GetMember1DResultsTyped: provider not wired");
				throw new RpcException(new Status(StatusCode.Unimplemented,
					"1D results provider is not available for this link."));
			}

			var groups = BuildMember1DGroups(request);
			// groups[0] always exists, because BuildMember1DGroups returns exactly one group.
			Log($"GetMember1DResultsTyped: members={groups[0].Items.Count}");

			// Typed intermediate only - nothing here builds an ImResult (the host
			// does). Every item goes out even when the host could not compute it:
			// the host knows why, and a silent gap would look like a found member.
			int sent = 0;
			foreach (var item in _member1DResults.StreamResults(groups))
			{
				// Cancellation is checked per item, so a cancelled call stops between members.
				context.CancellationToken.ThrowIfCancellationRequested();
				await responseStream.WriteAsync(item);
				sent++;
			}
			Log($"GetMember1DResultsTyped: sent {sent} member items");
		}

		/// <summary>
		/// The client picked specific members. ONE group so every member resolves
		/// together - no model transferred for the lookup.
		/// </summary>
		protected List<BIMItemsGroup> BuildMember1DGroups(GetMember1DResultsReq request)
		{
			// Ids that are neither member nor node take the role-dependent UnknownItemType.
			var items = request.Members.Select(i => new BIMItemId { Id = i.Id, Type = MapItemTypeToPlugin(i.Type) }).ToList();
			return new List<BIMItemsGroup>
			{
				new BIMItemsGroup { Id = 1, Type = RequestedItemsType.InsertedSelected, Items = items }
			};
		}

		public override Task<GetActiveSelectionResp> GetActiveSelection(GetActiveSelectionReq request, ServerCallContext context)
		{
			var resp = new GetActiveSelectionResp();
			var items = _app.GetActiveSelection();
			if (items != null)
			{
				foreach (var item in items)
				{
					// Matches on the enum's name, so any type other than Member or Node goes out
					// as Unknown.
					resp.Items.Add(new BimItemId { Id = item.Id, Type = MapItemType(item.Type.ToString()) });
				}
			}

			return Task.FromResult(resp);
		}

		public override async Task<SelectResp> Select(SelectReq request, ServerCallContext context)
		{
			// Only ids are passed; the item type is left at its default.
			var items = request.Items.Select(i => new BIMItemId { Id = i.Id }).ToList();
			await _app.SelectAsync(items);
			return new SelectResp();
		}

		private BIMItemType MapItemTypeToPlugin(BimItemType type)
		{
			switch (type)
			{
				case BimItemType.Member:
					return BIMItemType.Member;
				case BimItemType.Node:
					return BIMItemType.Node;
				default:
					return UnknownItemType;
			}
		}

		private static BimItemType MapItemType(string type)
		{
			switch (type)
			{
				case "Member":
					return BimItemType.Member;
				case "Node":
					return BimItemType.Node;
				default:
					return BimItemType.Unknown;
			}
		}

		private RequestedItemsType MapRequested(Contracts.RequestedItemsType requested)
		{
			switch (requested)
			{
				case Contracts.RequestedItemsType.ActiveView:
					return RequestedItemsType.ActiveView;
				case Contracts.RequestedItemsType.InsertedSelected:
					return RequestedItemsType.InsertedSelected;
				case Contracts.RequestedItemsType.Addedmembers:
					// Added members and the whole model are honoured only for FEA. Integrations
					// get Unknown for both.
					return _fea ? RequestedItemsType.InsertedSelected : RequestedItemsType.Unknown;
				case Contracts.RequestedItemsType.Whole:
					return _fea ? RequestedItemsType.WholeModel : RequestedItemsType.Unknown;
				default:
					return RequestedItemsType.Unknown;
			}
		}
	}
}
