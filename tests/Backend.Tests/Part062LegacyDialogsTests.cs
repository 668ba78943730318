/*
 * Tests the bridge to legacy dialogs run in a separate host process. A small Python script,
 * written to a temporary file, plays the host. It reads the request file named on its command line
 * and writes a response file whose outcome depends on the mode in its name. Two tests run the
 * cold-formed centerline dialog through `ProcessLegacyDialogHost` and check what reaches the
 * caller and the failure reporter. The last test drives `LegacyDialogDispatcher` directly with
 * stub dialogs.
 */
using System.Text.Json;
using PrideZa.CssData.Shapes;
using PrideZa.ModelCoordinator.Services.Legacy.Wpf.Dialogs;
using PrideZa.ModelCoordinator.Services.Legacy.Wpf.Hosting;
using Xunit;

namespace Backend.Tests;

public class Part062LegacyDialogsTests : IDisposable
{
    /// <summary>
    /// Collects every script this test instance writes; `Dispose`, called by xUnit after each test,
    /// deletes them.
    /// </summary>
    private readonly List<string> _hosts = [];

    public void Dispose() => _hosts.ForEach(File.Delete);

    private static readonly ColdFormedCenterline Centerline = new(
        new Polyline(new Point2D(0, 0), [new LineSegment(new Point2D(0.1, 0)), new LineSegment(new Point2D(0.1, 0.2))]), 0.004, 0.002);

    // Plays the host 004 after its command line: no --request/--response exits 2; otherwise it answers
    // as the mode in its name says, a confirmed answer giving back the request's payload.
    private string Host(string mode)
    {
        // The Guid makes the name unique, so parallel runs and repeated modes do not share a
        // script.
        string path = Path.Combine(Path.GetTempPath(), $"legacy-host-{mode}-{Guid.NewGuid():N}.py");
        // "gone" exits with code 3 and writes no response. "confirm" echoes the payload only for
        // the cold-formed centerline dialog id, and any other mode or id answers Failed.
        File.WriteAllText(path, $$"""
            #!/usr/bin/env python3
            import json, sys
            a = sys.argv[1:]
            if "--request" not in a or "--response" not in a or "--caller-process" not in a: sys.exit(2)
            req = json.load(open(a[a.index("--request") + 1]))
            mode = "{{mode}}"
            if mode == "gone": sys.exit(3)
            resp = {"outcome": "Confirmed", "payload": req["payload"]} if mode == "confirm" and req["dialogId"] == "cold-formed-centerline" else \
                   {"outcome": "Cancelled"} if mode == "cancel" else {"outcome": "Failed", "error": "boom"}
            json.dump(resp, open(a[a.index("--response") + 1], "w"))
            """.Replace("\n            ", "\n").TrimStart());
        _hosts.Add(path);
        // The script runs through its python3 shebang, so these tests need a Unix system with
        // python3; `SetUnixFileMode` is not supported on Windows.
        File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        return path;
    }

    private sealed class Reporter : ILegacyDialogFailureReporter
    {
        /// <summary>
        /// Holds every reported failure, so a test can check that at most one was raised.
        /// </summary>
        public List<LegacyDialogHostException> Failures { get; } = [];
        public void Report(LegacyDialogHostException failure) => Failures.Add(failure);
    }

    [Fact]
    public void Centerline_edited_in_the_host_comes_back_to_the_caller()
    {
        var reporter = new Reporter();
        ColdFormedCenterline? changed = null;
        new HostedColdFormedCenterlineDialog(new ProcessLegacyDialogHost(Host("confirm")), reporter).Edit(Centerline, c => changed = c);

        Assert.Empty(reporter.Failures);
        Assert.NotNull(changed);
        // Comparing the JSON forms checks the returned centerline field by field without relying
        // on its equality.
        Assert.Equal(JsonSerializer.Serialize(Centerline), JsonSerializer.Serialize(changed));
    }

    /// <summary>
    /// The callback never runs in these cases. A cancel is not reported, while a Failed answer or a
    /// host that leaves no response is reported once.
    /// </summary>
    [Theory]
    [InlineData("cancel", false)]
    [InlineData("fail", true)]
    [InlineData("gone", true)]
    public void Cancelled_failed_or_unanswered_host_leaves_the_centerline(string mode, bool reported)
    {
        var reporter = new Reporter();
        bool changed = false;
        new HostedColdFormedCenterlineDialog(new ProcessLegacyDialogHost(Host(mode)), reporter).Edit(Centerline, _ => changed = true);

        Assert.False(changed);
        Assert.Equal(reported, reporter.Failures.Count == 1);
    }

    private sealed class Dialog(string id, Func<JsonElement, JsonElement?> show) : ILegacyDialog
    {
        public string Id => id;
        public JsonElement? Show(JsonElement payload) => show(payload);
    }

    [Theory]
    [InlineData(LegacyDialogIds.ColdFormedCenterline, "echo", LegacyDialogOutcome.Confirmed, false)]
    [InlineData(LegacyDialogIds.ColdFormedCenterline, "null", LegacyDialogOutcome.Cancelled, false)]
    [InlineData(LegacyDialogIds.ColdFormedCenterline, "throw", LegacyDialogOutcome.Failed, true)]
    [InlineData(LegacyDialogIds.GeneralCrossSection, "echo", LegacyDialogOutcome.Failed, false)]
    public void Dispatcher_answers_with_the_dialogs_outcome(string requested, string behaviour, LegacyDialogOutcome outcome, bool logged)
    {
        var log = new List<Exception>();
        // The stub echoes the payload, returns null or throws, depending on the row.
        var dialog = new Dialog(LegacyDialogIds.ColdFormedCenterline, p => behaviour switch
        {
            "echo" => p,
            "null" => null,
            _ => throw new InvalidOperationException("broken"),
        });
        var payload = LegacyDialogProtocol.ToPayload(Centerline);

        // A request for an id with no registered dialog fails without logging, whereas a dialog
        // that throws fails and is logged.
        LegacyDialogResponse response = new LegacyDialogDispatcher([dialog], log.Add).Handle(new LegacyDialogRequest(requested, payload));

        Assert.Equal(outcome, response.Outcome);
        Assert.Equal(logged, log.Count == 1);
        // An error is set exactly when the outcome is Failed.
        Assert.Equal(outcome == LegacyDialogOutcome.Failed, response.Error != null);
        if (outcome == LegacyDialogOutcome.Confirmed)
        {
            Assert.Equal(Centerline.Thickness, LegacyDialogProtocol.FromPayload<ColdFormedCenterline>(response.Payload!.Value).Thickness);
        }
    }
}
