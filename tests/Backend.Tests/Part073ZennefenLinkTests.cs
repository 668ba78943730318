/*
 * Runs the link program against a separate application process that answers over the network,
 * checking key retry, the model and result files the link writes, and insertion points. It also
 * tests connecting with a timeout per port, the one-run-per-product-and-host rule for coordinator
 * mode, and coalescing of progress updates. Each application process is started from a model JSON
 * written into the test's temporary folder, and the link writes its project folder there too. The
 * dialogs class hands in keys in order and records each attempt and each request.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using PrideZa.BimLinkHub.LinkClient;
using PrideZa.Plugin;
using PrideZa.TellaVex;
using PrideZa.ZennefenGrpcLink;
using PrideZa.ZennefenLinkContracts;
using LinkProgram = PrideZa.ZennefenGrpcLink.Program;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Material;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// The Zennefen gRPC link (073) against the Zennefen application stand-in (stubs/ZennefenApp, run as its
/// own process) and the main application stand-in the link starts (stubs/IdeaCheckbot), with a dialogs
/// implementation that hands in keys.
/// </summary>
public class Part073ZennefenLinkTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test has its own folder, and Dispose
    /// deletes it along with everything the processes wrote.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("link073-").FullName;

    public void Dispose() => Directory.Delete(_folder, true);

    [Fact]
    public async Task RunAsync_asks_again_after_a_refused_key_and_hands_the_selection_with_its_loads_and_results_to_the_main_application()
    {
        using var host = ZennefenStandIn.Start(_folder, "right-key", "ZennefenApp");
        var dialogs = new KeyDialogs("wrong-key", "right-key");

        await Task.Run(() => LinkProgram.RunAsync(ZennefenProduct.Rfem, new ZennefenProgramProcess(host.Id, new ZennefenProgramVersion(6, 14, 3)), dialogs));

        // The first key's error is the text for an invalid key; the second key connects with no
        // error, and no further attempt follows.
        Assert.Equal([("wrong-key", false, "The API key is not valid."), ("right-key", true, null)], dialogs.Attempts);
        // The project folder lies beside the model file and is named after the model.
        string project = Path.Combine(_folder, "PrideZa-Portal frame");
        Assert.True(File.Exists(Path.Combine(project, "bimapi-data.json")));
        ModelBIM bim = ApplicationBIMAsync.ReadModel(File.ReadAllText(Path.Combine(project, "model.xml")));
        var model = bim.Model;
        Assert.Equal("Portal frame", model.OriginSettings.ProjectName);

        // The selection: member 2 with its nodes, where connection points are asked for.
        var member = Assert.Single(model.Member1D);
        Assert.Equal("2", member.Name);
        Assert.Equal(2, model.ConnectionPoint.Count);
        // The selection lists the member first and then its two nodes.
        Assert.Equal([BIMItemType.Member, BIMItemType.Node, BIMItemType.Node], bim.Items.Select(i => i.Type));
        // Z-down coordinates turned to Z up.
        Assert.Equal([(0.0, 4.0), (6.0, 4.0)], model.Point3D.Select(p => (p.X, p.Z)).OrderBy(p => p.X));
        var section = Assert.IsType<CrossSectionParameter>(Assert.Single(model.CrossSection));
        Assert.Equal(CrossSectionType.I, section.CrossSectionType);
        Assert.Contains(section.Parameters, p => p is ParameterString { Name: "PreferredByName", Value: "IPE300" });
        Assert.Equal("S235", Assert.IsAssignableFrom<MatSteel>(Assert.Single(model.MatSteel)).Name);
        // Each load case is paired with its group's name and the list is sorted; the combinations
        // sit in ungrouped groups while LC1 and LC2 have groups of their own.
        Assert.Equal(
            ["CO1 ungrouped", "LC1 Self weight grouped", "LC2 Imposed grouped", "RC1 ungrouped"],
            model.LoadCase.Select(lc => $"{lc.Name} {model.LoadGroup.Single(g => g.Id == lc.LoadGroup.Id).Name}").Order());
        // LC1 is a permanent case with self weight on.
        Assert.Equal(SyneLin.OpenModel.Loading.LoadCaseSubType.subtypePermanentSelfWeight, model.LoadCase.Single(lc => lc.Name == "LC1 Self weight").Type);

        // The internal forces along member 2 at five sections, for each load case and combination,
        // with y and z turned from the model's local z down to z up.
        var results = Assert.Single(Assert.Single(bim.Results.ResultOnMembers).Members);
        Assert.Equal(member.Id, results.Member.Id);
        // Five sections at quarter steps along the member; index 2 is the middle at 0.5.
        Assert.Equal([0, 0.25, 0.5, 0.75, 1], results.Results.Select(s => s.AbsoluteRelative));
        // Maps each load case name to the normal force and My at the middle section.
        var middle = results.Results[2].Results.ToDictionary(r => model.LoadCase.Single(lc => lc.Id == r.Loading.Id).Name, r => (r.N, r.My));
        Assert.Equal((-1875, -15000), middle["LC1 Self weight"]);
        // Worked numbers: N is -1.35*1875 - 1.5*3750 = -8156.25 and My is -1.35*15000 - 1.5*30000
        // = -65250, which implies LC2 values of (-3750, -30000).
        Assert.Equal((-1.35 * 1875 - 1.5 * 3750, -1.35 * 15000 - 1.5 * 30000), middle["CO1"]);
        // The expected pair equals LC1 plus those implied LC2 values: -1875 - 3750 = -5625 and
        // -15000 - 30000 = -45000.
        Assert.Equal((-5625, -45000), middle["RC1"]);
    }

    [Fact]
    public async Task A_member_aligned_left_at_mid_height_keeps_its_insertion_point_on_the_left()
    {
        // The edit sets the local axes to Z up and replaces the first eccentricity with a
        // section-relative alignment: left horizontally and centred vertically.
        using var host = ZennefenStandIn.Start(_folder, "right-key", "ZennefenApp", model =>
        {
            model["baseData"]["generalSettings"]["localAxesOrientation"] = "LOCAL_AXES_ORIENTATION_Z_UP";
            model["objects"]["MemberEccentricity"][0] = JsonNode.Parse(
                """{"no": 1, "specificationType": "SPECIFICATION_TYPE_RELATIVE_TO_SECTION", "horizontalCrossSectionAlignment": "HORIZONTAL_CROSS_SECTION_ALIGNMENT_LEFT", "verticalCrossSectionAlignment": "VERTICAL_CROSS_SECTION_ALIGNMENT_CENTER"}""");
        });

        await Task.Run(() => LinkProgram.RunAsync(ZennefenProduct.Rfem, new ZennefenProgramProcess(host.Id, new ZennefenProgramVersion(6, 14, 3)), new KeyDialogs("right-key")));

        ModelBIM bim = ApplicationBIMAsync.ReadModel(File.ReadAllText(Path.Combine(_folder, "PrideZa-Portal frame", "model.xml")));
        // Left and centre must map to the left-middle insertion point.
        Assert.Equal(SyneLin.OpenModel.Model.InsertionPoints.LeftMiddle, Assert.Single(bim.Model.Member1D).InsertionPoint);
    }

    [Fact]
    public async Task Connecting_gives_up_on_each_silent_port_after_the_timeout()
    {
        // Port 0 lets the system choose a free port; the listeners accept connections but never
        // answer, so each connect attempt can only time out.
        var listeners = Enumerable.Range(0, 3).Select(_ => new TcpListener(IPAddress.Loopback, 0)).ToList();
        listeners.ForEach(l => l.Start());
        try
        {
            var ports = listeners.Select(l => ((IPEndPoint)l.LocalEndpoint).Port).ToList();
            var tried = new ConcurrentQueue<int>();
            var dialogs = new KeyDialogs();
            var timeout = TimeSpan.FromMilliseconds(300);
            var watch = Stopwatch.StartNew();

            // The connect delegate records each port it is given, and the close delegate closes
            // any application that connects.
            var refused = await Assert.ThrowsAsync<TimeoutException>(() => LinkProgram.ConnectToFirstServerAsync(
                ports,
                (port, ct) =>
                {
                    tried.Enqueue(port);
                    return RfemApplication.ConnectAsync("key", port, ct);
                },
                app => app.Close(),
                timeout,
                dialogs));

            // Every port is tried once, in list order.
            Assert.Equal(ports, tried);
            // Three silent ports at 300 ms each take at least 900 ms, showing that each attempt
            // waits out its full timeout in turn.
            Assert.True(watch.Elapsed >= 3 * timeout);
            // The first port's silence is what the user is told.
            Assert.Equal(dialogs.NoServerAnswer(ports[0], timeout), refused.Message);
        }
        finally
        {
            listeners.ForEach(l => l.Stop());
        }
    }

    [Fact]
    public async Task Model_coordinator_mode_runs_once_per_product_and_host_and_needs_a_pid_and_an_id()
    {
        var dialogs = new KeyDialogs();
        // The first run passes a pid of 0 and the second passes no id; neither asks for a key.
        await Task.Run(() => LinkProgram.RunAsync(ZennefenProduct.Rfem, ["0", "MC", "mc-1"], dialogs));
        await Task.Run(() => LinkProgram.RunAsync(ZennefenProduct.Rfem, ["4242", "MC"], dialogs));
        Assert.Empty(dialogs.Asked);

        // The stand-in runs under the process name of RFEM.
        using var host = ZennefenStandIn.Start(_folder, "right-key", ZennefenProduct.Rfem.ProcessName());
        // The arguments give the application process's pid, the coordinator mode and an id.
        string[] args = [host.Id.ToString(), "MC", "mc-1"];
        // Each mutex is held without an await: on Linux a named mutex let go on another thread stays held.
        using (HostInstanceMutex.TryAcquire(PrideZaClient.ModelCoordinatorAppName(ZennefenProduct.Rfem), host.Id))
        {
            // With the mutex for this product and host already held, the run returns without
            // asking for a key.
            Task.Run(() => LinkProgram.RunAsync(ZennefenProduct.Rfem, args, dialogs)).GetAwaiter().GetResult();
        }

        Assert.Empty(dialogs.Asked);

        // The link of another product for the same host does not hold the RFEM one back.
        using (HostInstanceMutex.TryAcquire(PrideZaClient.ModelCoordinatorAppName(ZennefenProduct.Rstab), host.Id))
        {
            // A held mutex for the other product does not block this one, so the link asks once
            // for a coordinator key; with no keys the dialogs return null.
            Task.Run(() => LinkProgram.RunAsync(ZennefenProduct.Rfem, args, dialogs)).GetAwaiter().GetResult();
        }

        Assert.Equal([true], dialogs.Asked);
    }

    [Fact]
    public void A_held_progress_update_goes_out_once_the_interval_has_passed_with_no_further_update()
    {
        // A manual clock read through Interlocked, because the held update is flushed on another
        // thread that reads the clock too.
        long now = 0;
        var inner = new RecordingProgress();
        var messaging = new CoalescedProgressMessaging(inner, () => Interlocked.Read(ref now));

        // The update at time 0 goes straight out; the one at 50 falls inside the interval and is
        // held.
        messaging.SetStageProgress(10);
        Interlocked.Exchange(ref now, 50);
        messaging.SetStageProgress(20);
        Assert.Equal([10.0], inner.Sent);

        // Moving the clock past the interval, with no further call, must release the held 20 on
        // its own; SpinUntil waits up to 5 s for it.
        Interlocked.Exchange(ref now, CoalescedProgressMessaging.IntervalMs + 50);
        Assert.True(SpinWait.SpinUntil(() => inner.Sent.Count == 2, TimeSpan.FromSeconds(5)));
        Assert.Equal([10.0, 20.0], inner.Sent);
    }

    /// <summary>Records the progress percentages it is sent.</summary>
    private sealed class RecordingProgress : IProgressMessaging
    {
        /// <summary>
        /// A concurrent queue, because the coalescer may send from another thread while the test
        /// reads it.
        /// </summary>
        public ConcurrentQueue<double> Sent { get; } = new();
        public bool GetCancellationFlag() => false;
        public string GetLocalizedText(LocalisedMessage msg) => string.Empty;
        public System.Globalization.CultureInfo GetCurrentCulture() => System.Globalization.CultureInfo.InvariantCulture;
        public void SendMessageLocalised(MessageSeverity severity, LocalisedMessage msg, string suffix = "") { }
        public void SendMessage(MessageSeverity severity, string text) { }
        public int SendMessageInteractive(MessageSeverity severity, string text, string[] buttons) => 0;
        public void CancelMessage() { }
        public void InitProgressDialog() { }
        public void SetStageLocalised(int stage, int stageMax, LocalisedMessage msg, params object[] args) { }
        public void SetStage(int stage, int stageMax, string name) { }
        public void SetStageProgress(double percentage) => Sent.Enqueue(percentage);
    }

    /// <summary>Hands in the keys in turn; gives up when they are used up.</summary>
    private sealed class KeyDialogs(params string[] keys) : IZennefenGrpcLinkDialogs
    {
        public List<(string Key, bool Connected, string Error)> Attempts { get; } = [];

        /// <summary>Whether each request was for the Model Coordinator.</summary>
        public List<bool> Asked { get; } = [];

        /// <summary>
        /// Blocks on each connect in turn and stops at the first key that yields an application.
        /// </summary>
        public TApp AskApiKeyAndConnect<TApp>(Func<string, Task<ZennefenConnectResult<TApp>>> connect, bool forModelCoordinator)
            where TApp : class
        {
            // Recorded before any key is tried, so a request shows up even when there are no keys.
            Asked.Add(forModelCoordinator);
            foreach (var key in keys)
            {
                var result = connect(key).GetAwaiter().GetResult();
                Attempts.Add((key, result.App is not null, result.ErrorMessage));
                if (result.App is not null)
                {
                    return result.App;
                }
            }

            // Reached when the keys run out; with no keys this returns null at once.
            return null;
        }

        /// <summary>
        /// Refusals are logged as attempts under a fixed marker in place of a key.
        /// </summary>
        public void ShowApiKeyRefused(string serverDetail) => Attempts.Add(("refused", false, serverDetail));

        public void ShowNoModelOpen() => Attempts.Add(("no model", false, null));

        public string UnsupportedVersion(ZennefenProgramVersion version) => $"{version} is not supported";

        /// <summary>
        /// The timeout test calls this too, to build the message it expects in the exception.
        /// </summary>
        public string NoServerAnswer(int port, TimeSpan timeout) => $"no answer on {port} within {timeout.TotalSeconds} s";

        public string NoServerListening() => "no server";
    }

    /// <summary>
    /// The Zennefen application stand-in as its own process, started under the given name, on the frame
    /// model (changed by the edit, if any) saved into the folder (so the project folder lands there too).
    /// </summary>
    private sealed class ZennefenStandIn : IDisposable
    {
        private readonly Process _process;

        private ZennefenStandIn(Process process) => _process = process;

        public int Id => _process.Id;

        /// <summary>
        /// Returns only after the process prints its listening line, so the link can connect
        /// straight away.
        /// </summary>
        public static ZennefenStandIn Start(string folder, string apiKey, string processName, Action<JsonNode> edit = null)
        {
            var model = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "models", "frame.json")));
            // Putting the model path in the test folder makes the link's project folder land
            // beside it.
            model["model"]["modelPath"] = Path.Combine(folder, "Portal frame.rf6");
            edit?.Invoke(model);
            string modelFile = Path.Combine(folder, "frame.json");
            File.WriteAllText(modelFile, model.ToJsonString());

            string program = Path.Combine(AppContext.BaseDirectory, "ZennefenApp");
            // The link appears to find the application by process name, so a symbolic link under
            // the product's program name makes the started process carry that name.
            if (processName != "ZennefenApp")
            {
                // A link named as the product's program: the process takes the link's name.
                program = File.CreateSymbolicLink(Path.Combine(folder, processName), program).FullName;
            }

            // Standard output is redirected so the loop below can wait for the readiness line.
            var start = new ProcessStartInfo(program) { RedirectStandardOutput = true, UseShellExecute = false };
            start.ArgumentList.Add("--api-key");
            start.ArgumentList.Add(apiKey);
            start.ArgumentList.Add("--model");
            start.ArgumentList.Add(modelFile);
            var process = Process.Start(start);
            string line;
            // Reads lines until one contains "listening on" or the output ends.
            while ((line = process.StandardOutput.ReadLine()) != null && !line.Contains("listening on"))
            {
            }

            // A null line means the process ended before announcing that it was listening.
            Assert.NotNull(line);
            return new ZennefenStandIn(process);
        }

        public void Dispose()
        {
            // Waiting for exit after the kill ensures the process is gone before the test class
            // deletes the folder it used.
            _process.Kill();
            _process.WaitForExit();
            _process.Dispose();
        }
    }
}
