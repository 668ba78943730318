// Stand-in for the Model Coordinator's part on the BIM link HUB (the application itself is a host, not
// here). It registers on the HUB whose endpoint the links read (hub.endpoint in IDEA_HUB_HOME), prints
// the registration id the HUB gave it (the <mcId> a link is started with), and for each link that
// attaches asks through the HUB for the model, the model of the items it got (the selection), the
// physical stream where the link offers it and the member results of the model's members, printing
// what came back; until Ctrl+C or SIGTERM, then it deregisters.
//
//   dotnet stubs/ModelCoordinator/bin/Debug/net10.0/ModelCoordinator.dll [--request <RequestedItemsType>]
//
// --request: the items the model is asked for (a RequestedItemsType name of the HUB contracts,
// InsertedSelected by default: the user's selection). Other arguments are ignored.
using System.Runtime.InteropServices;
using System.Text;
using Grpc.Core;
using Grpc.Core.Interceptors;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.BimLinkHub.LinkClient;
using PrideZa.Plugin;
using RequestedItemsType = PrideZa.BimLinkHub.Contracts.RequestedItemsType;

var requested = RequestedItemsType.InsertedSelected;
for (var i = 0; i + 1 < args.Length; i++)
{
    if (args[i] == "--request") requested = Enum.Parse<RequestedItemsType>(args[i + 1]);
}

var hubTarget = HubEndpoint.Require().Target;
var channel = new Channel(hubTarget, ChannelCredentials.Insecure, new[] { new ChannelOption(ChannelOptions.MaxReceiveMessageLength, int.MaxValue) });
var registry = new HubRegistry.HubRegistryClient(channel);
var mcId = registry.RegisterMc(new RegisterMcReq { Name = "Model Coordinator stand-in", Pid = Environment.ProcessId }).RegistrationId;
Console.WriteLine($"Model Coordinator stand-in registered on the HUB at {hubTarget} as {mcId}");

using var stop = new CancellationTokenSource();
using var onInterrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, Stop);
using var onTerminate = PosixSignalRegistration.Create(PosixSignal.SIGTERM, Stop);
try
{
    using var events = registry.Subscribe(new SubscribeReq { RegistrationId = mcId }, cancellationToken: stop.Token);
    while (await events.ResponseStream.MoveNext(stop.Token))
    {
        if (events.ResponseStream.Current.AttachRequested is { } attach)
        {
            await AskLinkAsync(attach.LinkRegistrationId, attach.Link);
        }
    }

    Console.WriteLine("the HUB closed the stream");
}
catch (Exception e) when (stop.IsCancellationRequested && e is OperationCanceledException or RpcException)
{
}

if (stop.IsCancellationRequested)
{
    registry.Deregister(new DeregisterReq { RegistrationId = mcId });
}

await channel.ShutdownAsync();
return 0;

void Stop(PosixSignalContext context)
{
    context.Cancel = true;
    stop.Cancel();
}

async Task AskLinkAsync(string linkId, LinkInfo link)
{
    Console.WriteLine($"link {linkId} attached: {link.AppName} '{link.ProjectName}' pid {link.Pid}, role {link.Role}, capabilities [{string.Join(", ", link.Capabilities)}]");
    // The HUB forwards each call to the link this header names.
    var data = new LinkDataService.LinkDataServiceClient(channel.Intercept(h => { h.Add("link-registration-id", linkId); return h; }));

    var model = await Ask("model", async () =>
    {
        var xml = await ReadModelAsync(data.GetModel(new GetModelReq { CountryCode = CountryCode.Cen, RequestedItems = requested }));
        var bim = ApplicationBIMAsync.ReadModel(xml);
        Console.WriteLine(bim == null ? "  model: none" : "  model: " + Describe(bim));
        return bim;
    });
    if (model == null)
    {
        return;
    }

    await Ask("selection's model", async () =>
    {
        var group = new BimItemsGroup { Id = 1, Type = RequestedItemsType.InsertedSelected };
        group.Items.Add(model.Items.Select(item => new BimItemId
        {
            Id = item.Id,
            Type = item.Type switch { BIMItemType.Member => BimItemType.Member, BIMItemType.Node => BimItemType.Node, _ => BimItemType.Unknown },
        }));
        var request = new GetModelForSelectionReq { CountryCode = CountryCode.Cen, Groups = { group } };
        var models = ApplicationBIMAsync.ReadModels(await ReadModelAsync(data.GetModelForSelection(request)));
        Console.WriteLine($"  selection's model of {group.Items.Count} items: " + (models == null ? "none" : string.Join("; ", models.Select(Describe))));
        return models;
    });

    if (link.Capabilities.Contains("physical-stream/1"))
    {
        await Ask("physical stream", async () =>
        {
            var items = new List<PhysicalItem>();
            using var call = data.GetPhysicalModel(new GetPhysicalModelReq { ActiveSelection = new ActiveSelectionScope(), CountryCode = CountryCode.Cen });
            while (await call.ResponseStream.MoveNext(CancellationToken.None)) items.Add(call.ResponseStream.Current);
            var kinds = items.Where(i => i.ContentCase is not (PhysicalItem.ContentOneofCase.ScopeEnd or PhysicalItem.ContentOneofCase.SkippedItem))
                .GroupBy(i => i.ContentCase).Select(g => $"{g.Count()} {g.Key}");
            var missing = items.Where(i => i.ContentCase == PhysicalItem.ContentOneofCase.ScopeEnd).SelectMany(i => i.ScopeEnd.Missing).Count();
            var skipped = items.Count(i => i.ContentCase == PhysicalItem.ContentOneofCase.SkippedItem);
            Console.WriteLine($"  physical stream: {string.Join(", ", kinds)}; {skipped} skipped, {missing} missing");
            return items;
        });
    }

    await Ask("member results", async () =>
    {
        var request = new GetMember1DResultsReq();
        request.Members.Add(model.Model.Member1D.Select(m => new BimItemId { Id = m.Id, Type = BimItemType.Member }));
        using var call = data.GetMember1DResultsTyped(request);
        while (await call.ResponseStream.MoveNext(CancellationToken.None))
        {
            var member = call.ResponseStream.Current;
            var name = model.Model.Member1D.FirstOrDefault(m => m.Id == member.MemberId)?.Name;
            Console.WriteLine($"  results of member {member.MemberId} {name}: " + string.Join("; ", member.Elements.Select(e =>
                $"element {e.ElementId} {e.Loadings.Count} loadings x {e.SectionCount} sections x {e.ValueCountInSection} values, first section of the first loading ({string.Join(", ", e.Values.Take(e.ValueCountInSection))})")));
        }

        return request;
    });
}

// The model XML of a GetModel or GetModelForSelection answer, printing its progress, skipped items and id map.
static async Task<string> ReadModelAsync(AsyncServerStreamingCall<GetModelResp> call)
{
    using (call)
    {
        var xml = new MemoryStream();
        while (await call.ResponseStream.MoveNext(CancellationToken.None))
        {
            var answer = call.ResponseStream.Current;
            switch (answer.ContentCase)
            {
                case GetModelResp.ContentOneofCase.Packet: answer.Packet.Data.WriteTo(xml); break;
                case GetModelResp.ContentOneofCase.Progress: Console.WriteLine($"  progress: {answer.Progress.Stage}/{answer.Progress.StageMax} {answer.Progress.LocalisedKey} {answer.Progress.Text}"); break;
                case GetModelResp.ContentOneofCase.SkippedItem: Console.WriteLine($"  left out: {answer.SkippedItem.Kind} {answer.SkippedItem.SourceId} {answer.SkippedItem.Name}: {answer.SkippedItem.Reason}"); break;
                case GetModelResp.ContentOneofCase.IdMap: Console.WriteLine($"  id map of {answer.IdMap.SourceApp}: {answer.IdMap.Entries.Count} entries, next {answer.IdMap.NextIomId}"); break;
            }
        }

        Console.WriteLine($"  {xml.Length:N0} bytes of model XML");
        return Encoding.UTF8.GetString(xml.ToArray());
    }
}

static string Describe(ModelBIM bim) =>
    $"{bim.Items.Count} items, {bim.Model?.Point3D.Count ?? 0} points, {bim.Model?.Member1D.Count ?? 0} members ({string.Join(", ", bim.Model?.Member1D.Select(m => m.Name) ?? [])}), "
    + $"{bim.Model?.CrossSection.Count ?? 0} cross-sections, {bim.Model?.ConnectionPoint.Count ?? 0} connection points, {bim.Model?.LoadCase.Count ?? 0} load cases, "
    + $"results of {bim.Results?.ResultOnMembers.Sum(r => r.Members.Count) ?? 0} members";

// One request to the link; a refusal is printed with the link's error code and the next request goes on.
static async Task<T> Ask<T>(string what, Func<Task<T>> request) where T : class
{
    try
    {
        return await request();
    }
    catch (RpcException e)
    {
        var error = e.Trailers.GetValueBytes("link-error-bin") is { } bytes ? " " + LinkError.Parser.ParseFrom(bytes).Code : string.Empty;
        Console.WriteLine($"  {what}: {e.StatusCode}{error} {e.Status.Detail}");
        return null;
    }
}
