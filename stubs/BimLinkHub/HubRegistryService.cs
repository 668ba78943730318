// Stand-in for the BIM link HUB's registry (the HubRegistry gRPC service): keeps the links and
// Model Coordinators that registered, relays attach requests to the coordinator's Subscribe stream,
// and tells the links when a coordinator leaves. A subscriber whose stream breaks has left.
using System.Threading.Channels;
using Grpc.Core;
using PrideZa.BimLinkHub.Contracts;

namespace BimLinkHub;

public sealed class HubRegistryService : HubRegistry.HubRegistryBase
{
    private readonly object _gate = new();
    private readonly Dictionary<string, LinkEntry> _links = new();
    private readonly Dictionary<string, McEntry> _mcs = new();
    private readonly Dictionary<string, System.Threading.Channels.Channel<RegistryEvent>> _subscribers = new();
    private readonly Action<string> _log;
    private int _next;

    public HubRegistryService(Action<string> log)
    {
        _log = log;
    }

    public override Task<RegisterLinkResp> RegisterLink(RegisterLinkReq request, ServerCallContext context)
    {
        lock (_gate)
        {
            var id = "link-" + ++_next;
            _links[id] = new LinkEntry { RegistrationId = id, Info = request.Info ?? new LinkInfo() };
            _log($"registered link {id}: {request.Info?.AppName} pid {request.Info?.Pid} at {request.Info?.Endpoint}");
            return Task.FromResult(new RegisterLinkResp { RegistrationId = id });
        }
    }

    public override Task<RegisterMcResp> RegisterMc(RegisterMcReq request, ServerCallContext context)
    {
        lock (_gate)
        {
            var id = "mc-" + ++_next;
            _mcs[id] = new McEntry { RegistrationId = id, Name = request.Name, Pid = request.Pid };
            _log($"registered Model Coordinator {id}: {request.Name} pid {request.Pid}");
            return Task.FromResult(new RegisterMcResp { RegistrationId = id });
        }
    }

    public override Task<DeregisterResp> Deregister(DeregisterReq request, ServerCallContext context)
    {
        Remove(request.RegistrationId);
        return Task.FromResult(new DeregisterResp());
    }

    public override Task<ListMcsResp> ListMcs(ListMcsReq request, ServerCallContext context)
    {
        lock (_gate)
        {
            return Task.FromResult(new ListMcsResp { Mcs = { _mcs.Values.Select(m => m.Clone()) } });
        }
    }

    public override Task<ListLinksResp> ListLinks(ListLinksReq request, ServerCallContext context)
    {
        lock (_gate)
        {
            return Task.FromResult(new ListLinksResp { Links = { _links.Values.Select(l => l.Clone()) } });
        }
    }

    public override Task<RequestAttachResp> RequestAttach(RequestAttachReq request, ServerCallContext context)
    {
        lock (_gate)
        {
            if (!_links.TryGetValue(request.LinkRegistrationId, out var link))
            {
                throw new RpcException(new Status(StatusCode.NotFound, $"No link {request.LinkRegistrationId} is registered."));
            }

            if (!_mcs.ContainsKey(request.TargetMcId))
            {
                throw new RpcException(new Status(StatusCode.NotFound, $"No Model Coordinator {request.TargetMcId} is registered."));
            }

            link.AttachedMcId = request.TargetMcId;
            if (_subscribers.TryGetValue(request.TargetMcId, out var mc))
            {
                mc.Writer.TryWrite(new RegistryEvent
                {
                    AttachRequested = new AttachRequested { LinkRegistrationId = link.RegistrationId, Link = link.Info.Clone() },
                });
            }

            _log($"attached link {link.RegistrationId} to Model Coordinator {request.TargetMcId}");
            return Task.FromResult(new RequestAttachResp());
        }
    }

    public override async Task Subscribe(SubscribeReq request, IServerStreamWriter<RegistryEvent> responseStream, ServerCallContext context)
    {
        var events = System.Threading.Channels.Channel.CreateUnbounded<RegistryEvent>();
        lock (_gate)
        {
            if (!_links.ContainsKey(request.RegistrationId) && !_mcs.ContainsKey(request.RegistrationId))
            {
                throw new RpcException(new Status(StatusCode.NotFound, $"{request.RegistrationId} is not registered."));
            }

            _subscribers[request.RegistrationId] = events;

            // A coordinator that subscribes after links were attached to it still hears of them.
            foreach (var link in _links.Values.Where(l => l.AttachedMcId == request.RegistrationId))
            {
                events.Writer.TryWrite(new RegistryEvent
                {
                    AttachRequested = new AttachRequested { LinkRegistrationId = link.RegistrationId, Link = link.Info.Clone() },
                });
            }
        }

        try
        {
            await foreach (var registryEvent in events.Reader.ReadAllAsync(context.CancellationToken))
            {
                await responseStream.WriteAsync(registryEvent);
            }
        }
        catch (OperationCanceledException)
        {
            // The subscriber went away without deregistering: it has left the HUB.
            Remove(request.RegistrationId);
        }
    }

    /// <summary>The link registered under this id, null when none.</summary>
    public LinkEntry FindLink(string registrationId)
    {
        lock (_gate)
        {
            return _links.TryGetValue(registrationId, out var link) ? link.Clone() : null;
        }
    }

    /// <summary>All registered links.</summary>
    public IReadOnlyList<LinkEntry> Links()
    {
        lock (_gate)
        {
            return _links.Values.Select(l => l.Clone()).ToList();
        }
    }

    /// <summary>Ends every Subscribe stream; the HUB is going away.</summary>
    internal void Close()
    {
        lock (_gate)
        {
            foreach (var events in _subscribers.Values)
            {
                events.Writer.TryComplete();
            }

            _subscribers.Clear();
        }
    }

    /// <summary>
    /// Removes a registration. A Model Coordinator that leaves is announced to every link, and the
    /// links attached to it are detached.
    /// </summary>
    private void Remove(string registrationId)
    {
        lock (_gate)
        {
            if (_subscribers.Remove(registrationId, out var events))
            {
                events.Writer.TryComplete();
            }

            if (_links.Remove(registrationId))
            {
                _log($"link {registrationId} left");
            }

            if (_mcs.Remove(registrationId))
            {
                _log($"Model Coordinator {registrationId} left");
                foreach (var link in _links.Values.Where(l => l.AttachedMcId == registrationId))
                {
                    link.AttachedMcId = string.Empty;
                }

                foreach (var (id, subscriber) in _subscribers)
                {
                    if (_links.ContainsKey(id))
                    {
                        subscriber.Writer.TryWrite(new RegistryEvent { McRemoved = registrationId });
                    }
                }
            }
        }
    }
}
