// Stand-in for the BIM link HUB's relay of model requests: serves every method of the
// LinkDataService descriptor and forwards each call, as it comes, to the LinkDataService of the
// registered link it is meant for, streaming the answer (or the link's error status and trailers)
// back. The link is named by the "link-registration-id" header; without it the only registered
// link is taken.
using Grpc.Core;
using PrideZa.BimLinkHub.Contracts;

namespace BimLinkHub;

public sealed class LinkDataForwarder
{
    public const string LinkHeader = "link-registration-id";

    private static readonly Marshaller<byte[]> Bytes = Marshallers.Create(b => b, b => b);

    private readonly HubRegistryService _registry;
    private readonly Action<string> _log;
    private readonly Dictionary<string, Channel> _channels = new();

    internal LinkDataForwarder(HubRegistryService registry, Action<string> log)
    {
        _registry = registry;
        _log = log;
        var service = LinkDataReflection.Descriptor.Services[0];
        var builder = ServerServiceDefinition.CreateBuilder();
        foreach (var m in service.Methods)
        {
            if (m.IsServerStreaming)
            {
                var method = new Method<byte[], byte[]>(MethodType.ServerStreaming, service.FullName, m.Name, Bytes, Bytes);
                builder.AddMethod(method, (request, responses, context) => ForwardStreamingAsync(method, request, responses, context));
            }
            else
            {
                var method = new Method<byte[], byte[]>(MethodType.Unary, service.FullName, m.Name, Bytes, Bytes);
                builder.AddMethod(method, (request, context) => ForwardUnaryAsync(method, request, context));
            }
        }

        Definition = builder.Build();
    }

    public ServerServiceDefinition Definition { get; }

    private async Task ForwardStreamingAsync(Method<byte[], byte[]> method, byte[] request,
        IServerStreamWriter<byte[]> responses, ServerCallContext context)
    {
        var invoker = Route(context, method);
        try
        {
            using var call = invoker.AsyncServerStreamingCall(method, null, new CallOptions(cancellationToken: context.CancellationToken), request);
            while (await call.ResponseStream.MoveNext(context.CancellationToken))
            {
                await responses.WriteAsync(call.ResponseStream.Current);
            }
        }
        catch (RpcException e)
        {
            throw Relayed(e);
        }
    }

    private async Task<byte[]> ForwardUnaryAsync(Method<byte[], byte[]> method, byte[] request, ServerCallContext context)
    {
        var invoker = Route(context, method);
        try
        {
            return await invoker.AsyncUnaryCall(method, null, new CallOptions(cancellationToken: context.CancellationToken), request);
        }
        catch (RpcException e)
        {
            throw Relayed(e);
        }
    }

    /// <summary>The link's status goes back as the link gave it, trailers (such as its LinkError) included.</summary>
    private static RpcException Relayed(RpcException e) => new(e.Status, e.Trailers ?? new Metadata());

    private CallInvoker Route(ServerCallContext context, IMethod method)
    {
        var named = context.RequestHeaders.GetValue(LinkHeader);
        LinkEntry link;
        if (!string.IsNullOrEmpty(named))
        {
            link = _registry.FindLink(named)
                ?? throw new RpcException(new Status(StatusCode.NotFound, $"No link {named} is registered."));
        }
        else
        {
            var links = _registry.Links();
            link = links.Count == 1
                ? links[0]
                : throw new RpcException(new Status(StatusCode.FailedPrecondition,
                    $"{links.Count} links are registered; name one in the {LinkHeader} header."));
        }

        _log($"{method.Name} -> link {link.RegistrationId} at {link.Info.Endpoint}");
        lock (_channels)
        {
            if (!_channels.TryGetValue(link.Info.Endpoint, out var channel))
            {
                channel = new Channel(link.Info.Endpoint, ChannelCredentials.Insecure,
                    new[] { new ChannelOption(ChannelOptions.MaxReceiveMessageLength, int.MaxValue) });
                _channels[link.Info.Endpoint] = channel;
            }

            return channel.CreateCallInvoker();
        }
    }

    internal async Task CloseAsync()
    {
        List<Channel> channels;
        lock (_channels)
        {
            channels = _channels.Values.ToList();
            _channels.Clear();
        }

        foreach (var channel in channels)
        {
            await channel.ShutdownAsync();
        }
    }
}
