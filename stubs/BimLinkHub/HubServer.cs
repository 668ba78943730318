// Stand-in for the BIM link HUB: one loopback gRPC server with the HubRegistry service and a
// LinkDataService that forwards to the registered links, plus the endpoint file the links read.
using Grpc.Core;
using PrideZa.BimLinkHub.Contracts;

namespace BimLinkHub;

public sealed class HubServer
{
    private readonly Server _server;
    private readonly string _endpointFile;

    private HubServer(Server server, HubRegistryService registry, LinkDataForwarder forwarder, string endpointFile)
    {
        _server = server;
        Registry = registry;
        Forwarder = forwarder;
        _endpointFile = endpointFile;
        Port = server.Ports.Single().BoundPort;
    }

    public int Port { get; }

    public string Target => "127.0.0.1:" + Port;

    public HubRegistryService Registry { get; }

    public LinkDataForwarder Forwarder { get; }

    /// <summary>
    /// Listens on 127.0.0.1:<paramref name="port"/> (0: a free port) and writes "127.0.0.1:port" to
    /// the endpoint file, which a restarted HUB rewrites with its new port.
    /// </summary>
    public static HubServer Start(int port, string endpointFile, Action<string> log = null)
    {
        log ??= _ => { };
        var registry = new HubRegistryService(log);
        var forwarder = new LinkDataForwarder(registry, log);
        var server = new Server
        {
            Services = { HubRegistry.BindService(registry), forwarder.Definition },
            Ports = { new ServerPort("127.0.0.1", port, ServerCredentials.Insecure) },
        };
        server.Start();
        var hub = new HubServer(server, registry, forwarder, endpointFile);
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(endpointFile)));
        File.WriteAllText(endpointFile, hub.Target);
        return hub;
    }

    /// <summary>
    /// Stops at once: the open Subscribe streams end, which the links take as a lost connection.
    /// The endpoint file is removed unless another HUB has published itself since.
    /// </summary>
    public async Task StopAsync()
    {
        Registry.Close();
        await _server.KillAsync();
        await Forwarder.CloseAsync();
        if (File.Exists(_endpointFile) && File.ReadAllText(_endpointFile).Trim() == Target)
        {
            File.Delete(_endpointFile);
        }
    }
}
