/*
 * The link executable is run end to end against a local hub. The test registers a coordinator,
 * starts a sleeping process as the host, and launches the link with its pid and the coordinator's
 * registration id. It polls the hub until the link registers, then calls the link's data service
 * through the hub with a header naming the link. Requests by selection, by id and for the open
 * model are checked, then refusals after the model file is marked closed. Finally the host is
 * killed and the link must exit cleanly. Smaller facts test the weld type mapper and member
 * eccentricity directly.
 */
using System.Diagnostics;
using System.Text;
using System.Text.Json.Nodes;
using System.Xml.Serialization;
using Grpc.Core;
using Grpc.Core.Interceptors;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.BimLinkHub.PhysicalStream;
using PrideZa.TeklaStructures.PhysicalReader;
using PrideZa.TeklaStructures.Plugin;
using Xunit;
using HubServer = BimLinkHub.HubServer;
using LinkDataForwarder = BimLinkHub.LinkDataForwarder;
using OpenWeldType = SyneLin.OpenModel.Connection.WeldType;

namespace Backend.Tests;

/// <summary>
/// The Tekla Structures link (009) started as the Model Coordinator starts it, <c>MC &lt;TeklaPid&gt; &lt;mcId&gt;</c>, as
/// its own process against the Tekla stand-in's model (stubs/Tekla.Structures/models/hall.json) and the HUB
/// stand-in; and the weld rules its physical reader rests on.
/// </summary>
public class Part009TeklaLinkTests : IDisposable
{
    /// <summary>
    /// Every counted native id ends with this prefix plus two characters. For example, "…{Guid0}01"
    /// with leading zeros trimmed becomes "1", and "…{Guid0}04;1" becomes "4;1".
    /// </summary>
    private const string Guid0 = "7e41a000-0000-4000-8000-0000000000";
    /// <summary>
    /// The hub endpoint file, the model copy and the link's log folder all live here, and Dispose
    /// removes them recursively.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("link009-").FullName;

    public void Dispose() => Directory.Delete(_folder, true);

    [Fact]
    public async Task MC_launch_serves_the_tekla_selection_to_the_hub_and_refuses_once_no_model_is_open()
    {
        string model = Path.Combine(_folder, "hall.json");
        // A private copy lets the test rewrite the model's open flag later without touching the
        // file beside the test assembly.
        File.Copy(Path.Combine(AppContext.BaseDirectory, "models", "hall.json"), model);
        // The link finds this hub through the endpoint file in the same folder that StartLink
        // hands it in its environment.
        var hub = HubServer.Start(0, Path.Combine(_folder, "hub.endpoint"));
        var channel = new Channel(hub.Target, ChannelCredentials.Insecure);
        string mcId = new HubRegistry.HubRegistryClient(channel).RegisterMc(new RegisterMcReq { Name = "MC", Pid = 1 }).RegistrationId;
        // The Tekla process the link serves: the link ends when it exits.
        using var tekla = Process.Start("sleep", "120");
        var log = new StringBuilder();
        // The arguments are a fixed "MC", the host pid and the coordinator id, so the link's
        // registration carries that coordinator as AttachedMcId.
        using var link = StartLink(model, log, "MC", tekla.Id.ToString(), mcId);
        try
        {
            // SingleOrDefault yields null until the link has registered, which keeps Until
            // polling, and throws if two links claim the same coordinator.
            var entry = await Until(() => hub.Registry.Links().SingleOrDefault(l => l.AttachedMcId == mcId));
            // The reported pid is the sleeping process started above, so the link reports the pid
            // it was given.
            Assert.Equal(("Tekla Structures", "Hall", tekla.Id), (entry.Info.AppName, entry.Info.ProjectName, entry.Info.Pid));
            // The interceptor stamps the link's registration id on every call, so the hub forwards
            // each request to this link.
            var data = new LinkDataService.LinkDataServiceClient(channel.Intercept(h => { h.Add(LinkDataForwarder.LinkHeader, entry.RegistrationId); return h; }));

            // The selection (column, beam, pad footing) walked through the assemblies to the end plate and the
            // bent cap, and from the parts to their welds, bolts and cuts; the footing is left out.
            var items = await ReadAll(data.GetPhysicalModel(new GetPhysicalModelReq { ActiveSelection = new ActiveSelectionScope() }));
            // The order is asserted as well as the content. Items without a key, and keys without
            // the prefix such as materials, are dropped first. The bent cap appears as two plates
            // and one folded plate sharing number 4.
            Assert.Equal(
                ["Member 1", "Member 2", "Plate 3", "Plate 4;1", "Plate 4;2", "FoldedPlate 4", "Weld 10", "Weld 11", "Weld 12",
                 "BoltGrid 20", "Cut 30", "Cut 31", "Plate 33", "Cut 32"],
                items.Select(PhysicalItems.KeyOf).Where(k => k != null && k.NativeId.Contains(Guid0))
                    .Select(k => $"{k.Kind} {k.NativeId.Substring(k.NativeId.IndexOf(Guid0) + Guid0.Length).TrimStart('0')}"));
            // Lengths are in metres: the column runs from 0 to 3 in z, and the section height is
            // 0.19.
            var column = items.Single(i => i.Member?.NativeId.EndsWith("01") == true).Member.Segments.Single();
            Assert.Equal((0, 3), (column.Start.Z, column.End.Z));
            var section = items.Single(i => i.CrossSection?.Name == "HEA200").CrossSection.Parametric;
            Assert.Equal(CrossSectionType.Rolledi, section.Type);
            Assert.Equal(0.19, section.Parameters.Single(p => p.Name == "Height").Number, 9);
            Assert.Equal(0.02, items.Single(i => i.Plate?.Name.EndsWith("03") == true).Plate.Thickness, 9);
            var cap = items.Single(i => i.FoldedPlate != null).FoldedPlate;
            // The single bend joins the folded plate's first two plates, with radius 0.01.
            Assert.Equal((cap.PlateIds[0], cap.PlateIds[1], 0.01), (cap.Bends.Single().Plate1Id, cap.Bends.Single().Plate2Id, cap.Bends.Single().Radius));
            var welds = items.Where(i => i.Weld != null).Select(i => i.Weld).ToList();
            // Throats are rounded to 6 places before comparing. The third weld has 4 lines and is
            // intermittent, in a chain of 0.05 lengths at 0.15 pitch.
            Assert.Equal([(WeldType.Fillet, 0.005, 1), (WeldType.DoubleFillet, 0.004, 1), (WeldType.Fillet, 0.006, 4)],
                welds.Select(w => (w.Type, Math.Round(w.Thickness, 6), w.Lines.Count)));
            Assert.Equal((WeldIntermittentPattern.Chain, 0.05, 0.15), (welds[2].Intermittent.Pattern, welds[2].Intermittent.Length, welds[2].Intermittent.Pitch));
            var bolts = items.Single(i => i.BoltGrid != null).BoltGrid;
            Assert.Equal(4, bolts.Grid.Positions.Count);
            Assert.Equal(2, bolts.Grid.ConnectedPartIds.Count);
            // The grid points to its assembly by BoltAssemblyId, and the assembly to its grade
            // material by BoltGradeId. The bore of 0.021 is 1 mm over the 0.02 diameter.
            var assembly = items.Single(i => i.BoltAssembly?.NativeId == bolts.BoltAssemblyId).BoltAssembly;
            Assert.Equal((0.02, 0.021), (assembly.Dimensions.Diameter, assembly.Dimensions.BoreHole));
            Assert.Equal(MaterialKind.BoltGrade, items.Single(i => i.Material?.NativeId == assembly.BoltGradeId).Material.Kind);
            var cuts = items.Where(i => i.Cut != null).Select(i => i.Cut).ToList();
            Assert.Equal([CutMethod.Surface, CutMethod.Surface, CutMethod.SurfaceAll], cuts.Select(c => c.Method));
            // The third cut, with SurfaceAll, uses plate 33 as its cutting body, and that plate is
            // read as negative.
            Assert.True(items.Single(i => i.Plate?.NativeId == cuts[2].CuttingPlateId).Plate.IsNegative);
            // The stream closes with a ScopeEnd item, so ReadAll's last element holds the scope's
            // outcome.
            Assert.Equal(PhysicalItem.ContentOneofCase.ScopeEnd, items[^1].ContentCase);

            // By id: a beam, a material it uses, and a part the model does not hold, which the scope end names.
            var byId = new GetPhysicalModelReq { NativeIds = new NativeIdsScope() };
            byId.NativeIds.Items.Add(new NativeRef { Kind = PhysicalKind.Member, NativeId = $"PrideZa.BimApi.IIdeaMember1D-{Guid0}02" });
            byId.NativeIds.Items.Add(new NativeRef { Kind = PhysicalKind.Material, NativeId = "PrideZa.BimApi.IIdeaMaterial-S355" });
            byId.NativeIds.Items.Add(new NativeRef { Kind = PhysicalKind.Plate, NativeId = $"PrideZa.BimApi.IIdeaPlate-{Guid0}99" });
            // The beam and the material are found. Only the plate numbered 99, absent from the
            // model, is listed in Missing.
            var missing = (await ReadAll(data.GetPhysicalModel(byId)))[^1].ScopeEnd.Missing;
            Assert.Equal($"PrideZa.BimApi.IIdeaPlate-{Guid0}99", missing.Single().NativeId);

            // Refused: an id holding no Tekla GUID, and a part asked for as a kind it is not read as.
            Assert.Equal(StatusCode.InvalidArgument, await Refusal(data, PhysicalKind.Member, "beam 2"));
            // Number 02 is the beam, so asking for it as a plate is refused as unimplemented
            // rather than reported missing.
            Assert.Equal(StatusCode.Unimplemented, await Refusal(data, PhysicalKind.Plate, $"PrideZa.BimApi.IIdeaPlate-{Guid0}02"));

            // The open model the Model Coordinator imports: the members the user picks in Tekla.
            var answer = await ReadAll(data.GetModel(new GetModelReq { CountryCode = CountryCode.Cen, RequestedItems = RequestedItemsType.ActiveView }));
            // Only responses carrying a packet hold data. Their bytes are joined in stream order
            // before being decoded as UTF-8 XML.
            string xml = Encoding.UTF8.GetString(answer.Where(r => r.Packet != null).SelectMany(r => r.Packet.Data.ToByteArray()).ToArray());
            // Two members come back, the column and the beam, because the footing is left out here
            // too.
            Assert.Equal(2, PrideZa.Plugin.ApplicationBIMAsync.ReadModel(xml).Model.Member1D.Count);

            // The user closes the model: a request by id is refused rather than answered as all missing.
            var closed = JsonNode.Parse(File.ReadAllText(model));
            closed["open"] = false;
            File.WriteAllText(model, closed.ToJsonString());
            // Only the model file changes, and the very next request is expected to be refused as
            // unavailable.
            Assert.Equal(StatusCode.Unavailable, await Refusal(data, PhysicalKind.Member, $"PrideZa.BimApi.IIdeaMember1D-{Guid0}02"));

            // Tekla exits: the link deregisters and ends.
            tekla.Kill();
            // The wait is capped at 60 s. The log collected from the link's output becomes the
            // failure message, and it is read under the same lock the output handlers use.
            bool exited = link.WaitForExit(60000);
            lock (log) Assert.True(exited, log.ToString());
            Assert.Equal(0, link.ExitCode);
            // An empty registry after exit shows that the link deregistered itself.
            Assert.Empty(hub.Registry.Links());
        }
        finally
        {
            // The processes, channel and hub are cleaned up even when an assertion fails, so no
            // process outlives the test.
            if (!tekla.HasExited) tekla.Kill();
            if (!link.HasExited) link.Kill();
            await channel.ShutdownAsync();
            await hub.StopAsync();
        }
    }

    [Theory]
    [InlineData(10, 8, 0, 0, true, 0, OpenWeldType.Fillet, 0.008 / 1.4142135623730951)]
    [InlineData(10, 5, 10, 4, false, 0, OpenWeldType.DoubleFillet, 0.004)]
    [InlineData(3, 0, 0, 0, false, 12, OpenWeldType.FullPenetration, 0)]
    [InlineData(3, 12, 0, 0, false, 12, OpenWeldType.FullPenetration, 0)]
    [InlineData(3, 8, 0, 0, false, 12, OpenWeldType.PartialPenetration, 0.008)]
    [InlineData(3, 8, 9, 4, false, 12, OpenWeldType.FullPenetration, 0)]
    [InlineData(15, 6, 0, 0, false, 12, OpenWeldType.NotSpecified, 0)]
    public void Weld_types_of_both_sides_map_to_one_type_and_throat(int above, double sizeAbove, int below, double sizeBelow, bool aiscMark, double thinnerPart, OpenWeldType type, double throat)
    {
        // The arguments are the type and size on each side, aiscMark, a fixed false and the
        // thinner part's thickness. Sizes are in millimetres and throats come out in metres. With
        // aiscMark, size 8 is halved by √2 to a 0.005657 throat. Type 3 with size 0, or size equal
        // to 12, is full penetration, while size 8 is partial with an 8 mm throat. Sides of 8 and
        // 4 add up to the 12 of the thinner part and give full penetration. In the double fillet
        // row, the throat is the smaller side's 4 mm.
        var mapping = TeklaWeldTypeMapper.Map(new TeklaWeldSide(above, sizeAbove, 0), new TeklaWeldSide(below, sizeBelow, 0), aiscMark, false, thinnerPart);

        Assert.Equal((type, Math.Round(throat, 9)), (mapping.Type, Math.Round(mapping.Throat, 9)));
        // Only the unmapped type 15 keeps a source type name; every mapped row expects null.
        Assert.Equal(type == OpenWeldType.NotSpecified ? "WELD_TYPE_FLARE_BEVEL_GROOVE" : null, mapping.SourceTypeName);
    }

    [Fact]
    public void Concrete_beam_offset_in_z_without_a_known_height_shifts_by_the_offset_alone()
    {
        // The null height means the 100 offset is applied alone as z −0.1, with no half-height
        // added. The first value, 50, comes out as y −0.025.
        var eccentricity = MemberGeometry.Eccentricity(50, 100, SyneLin.OpenModel.CrossSection.CrossSectionType.RECT_CONCRETE, null);

        Assert.Equal((0, -0.025, -0.1), (eccentricity.X, Math.Round(eccentricity.Y, 9), Math.Round(eccentricity.Z, 9)));
    }

    private Process StartLink(string model, StringBuilder log, params string[] args)
    {
        var start = new ProcessStartInfo(Path.Combine(AppContext.BaseDirectory, "PrideZa.TeklaStructures.Plugin"))
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            // The HUB's endpoint file, the running Tekla's model, and the link's log folder.
            Environment = { ["IDEA_HUB_HOME"] = _folder, ["TEKLA_STANDIN_MODEL"] = model, ["XDG_DATA_HOME"] = _folder },
        };
        // ArgumentList passes each argument as is, without building a quoted command line.
        foreach (var arg in args) start.ArgumentList.Add(arg);
        var process = Process.Start(start);
        // Both handlers run on other threads, so each append takes the log's lock.
        process.OutputDataReceived += (_, e) => { lock (log) log.AppendLine(e.Data); };
        process.ErrorDataReceived += (_, e) => { lock (log) log.AppendLine(e.Data); };
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        return process;
    }

    private static async Task<StatusCode> Refusal(LinkDataService.LinkDataServiceClient data, PhysicalKind kind, string nativeId)
    {
        var request = new GetPhysicalModelReq { NativeIds = new NativeIdsScope() };
        request.NativeIds.Items.Add(new NativeRef { Kind = kind, NativeId = nativeId });
        // A server-streaming call fails while its stream is read, so the RpcException surfaces
        // inside ReadAll.
        return (await Assert.ThrowsAsync<RpcException>(() => ReadAll(data.GetPhysicalModel(request)))).StatusCode;
    }

    private static async Task<T> Until<T>(Func<T> probe) where T : class
    {
        // The probe is polled every 50 ms for up to 20 s. The first non-null result is returned;
        // otherwise it throws.
        var deadline = DateTime.UtcNow.AddSeconds(20);
        while (DateTime.UtcNow < deadline)
        {
            if (probe() is { } found) return found;
            await Task.Delay(50);
        }

        throw new TimeoutException("The HUB never saw the link.");
    }

    private static async Task<List<T>> ReadAll<T>(AsyncServerStreamingCall<T> call)
    {
        using (call)
        {
            var all = new List<T>();
            while (await call.ResponseStream.MoveNext(CancellationToken.None)) all.Add(call.ResponseStream.Current);
            return all;
        }
    }
}
