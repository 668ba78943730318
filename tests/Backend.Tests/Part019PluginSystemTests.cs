/*
 * Tests for the plug-in host. Each test wraps one of the plug-in classes below in a Plugin with a
 * unique name and a fresh log file named by an environment variable, then starts, messages and
 * stops it through PluginHost. The plug-ins append each event's type name to that log, so the
 * tests can read which events arrived and in what order. The plug-ins differ only in how they
 * react: answering, never answering, or throwing from the constructor.
 */
using System.IO;
using PrideZa.CheckbotPlugin;
using PrideZa.CheckbotPlugin.Models;
using PrideZa.CheckbotPlugin.PluginList.Descriptors;
using PrideZa.PluginSystem;
using PrideZa.PluginSystem.Common;
using PrideZa.PluginSystem.Exceptions;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// The host starts PrideZa.PluginRunner (built beside PrideZa.PluginSystem.dll) which loads these test
/// plug-ins from this test assembly. The plug-ins write what they get to the file PART019_PLUGIN_LOG names.
/// </summary>
public class Part019PluginSystemTests
{
    private static (Plugin Plugin, string Log) NewPlugin<T>(bool singleInstance = false) where T : ICheckbotPlugin
    {
        // A random temp file per call keeps the logs of different tests apart. The variable is set
        // here because the plug-ins read it each time they write.
        var log = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Environment.SetEnvironmentVariable(Part019EchoPlugin.LogVariable, log);
        var descriptor = new DotNetRunnerDriverDescriptor(typeof(T).Assembly.Location, typeof(T).FullName);
        // The GUID suffix makes each call's plug-in name distinct.
        return (new Plugin("Part019-" + Guid.NewGuid().ToString("N"), descriptor, singleInstance), log);
    }

    [Fact]
    public async Task EnsureRunning_after_Hello_and_Ready_then_Send_delivers_and_Stop_ends_the_runner()
    {
        var (plugin, log) = NewPlugin<Part019EchoPlugin>();
        await using var host = new PluginHost(new Configuration());
        var activities = new List<Activity>();
        host.SubscribeActivities((_, activity) => { activities.Add(activity); return Task.CompletedTask; });

        await host.EnsureRunning(plugin);
        Assert.Equal(PluginStatus.Started, host.GetStatus(plugin));

        // Sending the action gives the subscriber exactly one ProcedureBegin activity. The log
        // shows EventProcedureBegin arrived before the action's own event.
        await host.Actions.Send(plugin, new ActionOpenCheckApplication());
        Assert.IsType<ProcedureBeginActivity>(Assert.Single(activities));

        await host.Stop(plugin);
        Assert.Equal(PluginStatus.Stopped, host.GetStatus(plugin));
        // "started" comes from the plug-in constructor, and EventPluginStop is the last event
        // logged before the runner ends.
        Assert.Equal(new[] { "started", nameof(EventProcedureBegin), nameof(EventOpenCheckApplication), nameof(EventPluginStop) },
            File.ReadAllLines(log));
    }

    [Fact]
    public async Task A_plugin_that_does_not_answer_is_restarted_once_then_not_responding()
    {
        var (plugin, log) = NewPlugin<Part019MutePlugin>();
        // With a one-second timeout, the silent plug-in is restarted once and the send then fails.
        // The log shows two constructions, each stuck at its first event.
        await using var host = new PluginHost(new Configuration { ResponseTimeout = TimeSpan.FromSeconds(1) });

        await Assert.ThrowsAsync<PluginNotRespondingException>(() => host.Actions.Send(plugin, new ActionOpenCheckApplication()));
        Assert.Equal(new[] { "started", nameof(EventProcedureBegin), "started", nameof(EventProcedureBegin) }, File.ReadAllLines(log));
    }

    [Fact]
    public async Task A_single_instance_plugin_is_refused_to_a_second_host_until_the_first_stops_it()
    {
        var (plugin, _) = NewPlugin<Part019EchoPlugin>(singleInstance: true);
        await using var first = new PluginHost(new Configuration());
        await using var second = new PluginHost(new Configuration());

        await first.EnsureRunning(plugin);
        await Assert.ThrowsAsync<SingleInstancePluginRunningException>(() => second.EnsureRunning(plugin));

        await first.Stop(plugin);
        await second.EnsureRunning(plugin);
        Assert.Equal(PluginStatus.Started, second.GetStatus(plugin));
    }

    [Fact]
    public async Task A_second_caller_waiting_on_a_start_that_crashes_gets_the_failure_too()
    {
        var (plugin, _) = NewPlugin<Part019CrashingPlugin>();
        await using var host = new PluginHost(new Configuration());

        // The second call comes while the first is still launching the runner, so it waits on the first's start.
        Task first = host.EnsureRunning(plugin);
        Task second = host.EnsureRunning(plugin);

        await Assert.ThrowsAsync<PluginCrashedException>(() => first);
        // WhenAny with a 30-second delay checks that the waiting call finishes instead of hanging.
        // It must then fail with the same exception, and the status ends as Stopped.
        Assert.Same(second, await Task.WhenAny(second, Task.Delay(TimeSpan.FromSeconds(30))));
        await Assert.ThrowsAsync<PluginCrashedException>(() => second);
        Assert.Equal(PluginStatus.Stopped, host.GetStatus(plugin));
    }
}

/// <summary>A plug-in that takes every event.</summary>
public class Part019EchoPlugin : ICheckbotPlugin
{
    public const string LogVariable = "PART019_PLUGIN_LOG";

    /// <summary>
    /// Logs each construction, so the log shows every time a plug-in instance is created.
    /// </summary>
    public Part019EchoPlugin() => Write("started");

    public PluginHello Hello { get; } = new() { DisplayName = "Echo", Description = "Test plug-in", Author = "Tests", Version = "1.0" };

    public virtual Task<bool> OnEvent(Event evt)
    {
        Write(evt.GetType().Name);
        return Task.FromResult(true);
    }

    /// <summary>
    /// Appends one line per call, and AppendAllLines creates the file on the first write.
    /// </summary>
    protected static void Write(string line) => File.AppendAllLines(Environment.GetEnvironmentVariable(LogVariable), new[] { line });
}

/// <summary>A plug-in that never answers an event.</summary>
public class Part019MutePlugin : Part019EchoPlugin
{
    public override Task<bool> OnEvent(Event evt)
    {
        Write(evt.GetType().Name);
        // The TaskCompletionSource is never completed, so the event is logged but never answered.
        return new TaskCompletionSource<bool>().Task;
    }
}

/// <summary>A plug-in whose runner dies while loading it.</summary>
public class Part019CrashingPlugin : Part019EchoPlugin
{
    /// <summary>
    /// The base constructor runs first, so "started" is still written before this throws.
    /// </summary>
    public Part019CrashingPlugin() => throw new InvalidOperationException("The plug-in cannot start.");
}
