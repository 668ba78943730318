/*
 * Accepts TCP connections on the loopback port and serves each runner on its own task until its
 * stream ends or the host stops. Hello goes to PluginControl and then subscribes the connection to
 * the session's events through EventManager. Ready goes to PluginControl. Answer completes an
 * event that RunnerConnection is waiting on. Dispose cancels the shared token source, which ends
 * the accept loop and every read.
 */
using System.Net;
using System.Net.Sockets;
using PrideZa.CheckbotPlugin;
using PrideZa.CheckbotPlugin.Models;
using PrideZa.Diagnostics;
using PrideZa.PluginSystem.Internals;

namespace PrideZa.PluginSystem.ServerServices;

/// <summary>
/// Listens on the loopback port of the configuration for the runners the host starts. A runner's Hello and
/// Ready go to PluginControl; after Hello its connection is subscribed to the session's events.
/// </summary>
internal sealed class PluginServer : IDisposable
{
    private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("checkbot.pluginsystem.pluginserver");

    private readonly TcpListener _listener;
    private readonly PluginControl _pluginControl;
    private readonly EventManager _eventManager;
    private readonly TimeSpan _responseTimeout;
    private readonly CancellationTokenSource _cts = new();

    public PluginServer(Configuration configuration, PluginControl pluginControl, EventManager eventManager)
    {
        _pluginControl = pluginControl;
        _eventManager = eventManager;
        _responseTimeout = configuration.ResponseTimeout;
        _listener = new TcpListener(IPAddress.Loopback, configuration.Port);
        _listener.Start();
        // With a configured port of 0 the system picks a free port, and writing the bound port
        // back lets later readers of the same configuration object see it.
        configuration.Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
        _logger.LogDebug("Listening on port {Port}", configuration.Port);
        _ = AcceptLoop();
    }

    public void Dispose()
    {
        // Cancelling first means the accept loop and each Serve already see
        // IsCancellationRequested when Stop makes their pending calls throw, so they end without
        // logging.
        _cts.Cancel();
        _listener.Stop();
    }

    private async Task AcceptLoop()
    {
        while (!_cts.IsCancellationRequested)
        {
            TcpClient client;
            try
            {
                client = await _listener.AcceptTcpClientAsync(_cts.Token).ConfigureAwait(false);
            }
            catch (Exception) when (_cts.IsCancellationRequested)
            {
                return;
            }

            // Not awaited, so a runner that stays connected does not hold up accepting the next
            // one.
            _ = Serve(client);
        }
    }

    private async Task Serve(TcpClient client)
    {
        using var _ = client;
        var channel = new PluginChannel(client.GetStream());
        var connection = new RunnerConnection(channel, _responseTimeout);
        try
        {
            while (await channel.ReadAsync(_cts.Token).ConfigureAwait(false) is { } message)
            {
                switch (message.Kind)
                {
                    case PluginMessageKind.Hello:
                        // Hello is announced before the connection subscribes, so if PluginControl
                        // throws for the session, the connection is never subscribed and the catch
                        // below ends it.
                        _pluginControl.AnnouncePluginHello(message.SessionId, message.Hello);
                        _eventManager.Subscribe(message.SessionId, connection);
                        break;
                    case PluginMessageKind.Ready:
                        _pluginControl.AnnouncePluginReady(message.SessionId);
                        break;
                    case PluginMessageKind.Answer:
                        connection.Answer(message.Id, message.Took);
                        break;
                }
            }
        }
        catch (Exception ex) when (!_cts.IsCancellationRequested)
        {
            // An unknown session or a message out of turn ends the connection, and with it the runner.
            _logger.LogWarning("Runner connection ended: {Message}", ex.Message);
        }
        catch (Exception)
        {
            // The host is shutting down.
        }
        finally
        {
            // Runs on every exit, so events still sent to this runner fail with IOException
            // instead of waiting out the response timeout.
            connection.Close();
        }
    }
}
