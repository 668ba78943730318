using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Grpc.Core;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Result;
using PrideZa.BimImporter;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.BimLinkHub.LinkClient;
using PrideZa.Plugin;
using CountryCode = SyneLin.OpenModel.CountryCode;
using RequestedItemsType = PrideZa.Plugin.RequestedItemsType;
using SkippedItem = PrideZa.Plugin.SkippedItem;

namespace ZalbeTia;

/// <summary>
/// Hub-mode data-service answers for the Scia plugin session. Export routes through
/// <see cref="SciaApplication"/>'s import paths with a skip collector so an unresolvable
/// connection member is surfaced to the user (echoed as .ideaCommon HubMessages).
/// </summary>
internal sealed class SciaLinkDataService : HubLinkDataService
{
	private readonly SciaApplication _scia;

	// The model/results of the last export, kept for the member-1D-results pull.
	private volatile OpenModel? _cachedModel;
	private volatile OpenModelResult? _cachedResults;

	public SciaLinkDataService(
		SciaApplication app,
		HubProgressRelay? progress,
		System.Action<string> log)
		: base(app, SourceRole.Plugin, progress, log)
	{
		_scia = app;
	}

	/// <summary>
	/// Items of an unknown kind are reported as Undefined.
	/// </summary>
	protected override PrideZa.Plugin.BIMItemType UnknownItemType => PrideZa.Plugin.BIMItemType.Undefined;

	protected override async Task<string> ExportActiveSelectionAsync(
		CountryCode country,
		RequestedItemsType requested,
		ICollection<SkippedItem> skipped)
	{
		ModelBIM? modelBim = await _scia.ImportActiveModelAsync(country, requested, skipped);

		// A null model (for example after a backup-folder change) clears the cache, so a later
		// results pull streams nothing rather than stale results.
		if (modelBim?.Model == null)
		{
			_cachedModel = null;
			_cachedResults = null;
			return string.Empty;
		}

		// Stamped so the XML carries the requested kind whichever branch built the model.
		modelBim.RequestedItems = requested;
		_cachedModel = modelBim.Model;
		// Results are cached before being stripped below; reversing these steps loses them for the
		// results pull.
		_cachedResults = modelBim.Results;
		// Geometry only on the wire.
		modelBim.Results = null;
		return Tools.ModelToXml(modelBim);
	}

	protected override async Task<string> ExportSelectionAsync(
		CountryCode country,
		List<BIMItemsGroup> groups,
		ICollection<SkippedItem> skipped)
	{
		var models = await _scia.ImportSelectionModelsAsync(country, groups, skipped);
		// Only the first model with geometry is cached; members of later groups are resolved
		// against it alone.
		ModelBIM? first = models?.FirstOrDefault(m => m?.Model != null);
		_cachedModel = first?.Model;
		// The cache is set before the null check, so a null answer also clears it.
		_cachedResults = first?.Results;

		if (models == null)
		{
			return string.Empty;
		}
		else
		{
			foreach (ModelBIM m in models)
				if (m != null) m.Results = null; // geometry only on the wire

			return Tools.ModelToXml(models);
		}
	}

	/// <summary>
	/// Streams the 1D results of the requested members, converted from the model and results
	/// cached by the last export.
	/// </summary>
	public override async Task GetMember1DResultsTyped(
		GetMember1DResultsReq request,
		IServerStreamWriter<Member1DResultsItem> responseStream,
		ServerCallContext context)
	{
		// No cached model (GetModel was never called): there is nothing to compute results against,
		// so the stream stays empty.
		OpenModel? model = _cachedModel;
		OpenModelResult? results = _cachedResults;
		// The cached fields are copied to locals so the check and the conversion use the same
		// references even if an export replaces them meanwhile.
		if (model == null || results == null)
		{
			Log("GetMember1DResultsTyped: no cached results (GetModel not called first) — empty stream");
			return;
		}

		// Only the members CI asked for are converted.
		var members = request.Members.Select(i => i.Id).ToHashSet();

		// The counter is only used for the log line.
		var sent = 0;
		foreach (Member1DResultsItem v in SciaResultsConverter.ToProtoItems(model, results, members, Log))
		{
			// Checked between writes, so a cancelled call stops after the current item.
			context.CancellationToken.ThrowIfCancellationRequested();
			await responseStream.WriteAsync(v);
			sent++;
		}

		Log($"GetMember1DResultsTyped: sent {sent} member item(s)");
	}
}
