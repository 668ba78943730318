/*
 * Opens and runs one gRPC session with a locally listening application. OpenAsync builds a
 * loopback channel with a bearer-token interceptor. OpenOverAsync then fetches the application
 * info, reflects the server schema and builds a SchemaMap, and the session's blocking unary calls
 * pass their messages through that map. Method objects are cached per name and shared across
 * threads. Closing takes CloseConnection and then DisposeChannel.
 */
using System.Collections.Concurrent;
using Zennefen.Api.Common;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Grpc.Core;
using Grpc.Core.Interceptors;
using Grpc.Net.Client;
using PrideZa.ZensaRel;
using Empty = Google.Protobuf.WellKnownTypes.Empty;

namespace PrideZa.TellaVex;

internal sealed class ZennefenSession
{
    private readonly GrpcChannel _channel;
    private readonly CallInvoker _invoker;
    private readonly SchemaMap _schema;
    private readonly ContractService _service;
    /// <summary>
    /// Keyed by method name alone with ordinal comparison; each value is a Method&lt;TRequest,
    /// TResponse&gt; stored as object and cast back in Call.
    /// </summary>
    private readonly ConcurrentDictionary<string, object> _methods = new(StringComparer.Ordinal);

    internal ZennefenSession(GrpcChannel channel, CallInvoker invoker, SchemaMap schema, ZennefenContract contract, ApplicationInfo server)
    {
        _channel = channel;
        _invoker = invoker;
        _schema = schema;
        _service = contract.Service;
        Contract = contract;
        Server = server;
    }

    public ZennefenContract Contract { get; }

    public ApplicationInfo Server { get; }

    public static Task<ZennefenSession> OpenAsync(ZennefenContract contract, string apiKey, int port, CancellationToken cancellationToken) =>
        Task.Run(async () =>
        {
            // Plain HTTP on the loopback address; the null sizes lift the channel's send and
            // receive size limits.
            var channel = GrpcChannel.ForAddress(
            $"http://127.0.0.1:{port}",
            new GrpcChannelOptions
            {
                MaxReceiveMessageSize = null,
                MaxSendMessageSize = null
            });

            try
            {
                // Zennefen protects its control channel with one secret. Add it
                // once at the call layer instead of mutating every request DTO.
                var invoker = channel.Intercept(new BearerTokenInterceptor(apiKey));
                return await OpenOverAsync(contract, invoker, channel, cancellationToken);
            }
            catch
            {
                // Disposed only on failure; after success the session owns the channel and
                // releases it through DisposeChannel.
                channel.Dispose();
                throw;
            }
        }, cancellationToken);

    internal static async Task<ZennefenSession> OpenOverAsync(
        ZennefenContract contract, CallInvoker invoker, GrpcChannel channel, CancellationToken cancellationToken)
    {
        // Read as raw bytes because the schema map that translates server messages does not exist
        // yet; it is converted at the end of the try block.
        var applicationInfo = await CallUnmappedAsync(
            contract, invoker, "get_application_info", ApplicationInfo.Descriptor, new CallOptions(cancellationToken: cancellationToken));

        try
        {
            var reflection = new SchemaReflectionClient(invoker, ReflectionTimeout);
            var responses = await reflection.FetchAsync(contract.ReflectionSymbols, cancellationToken);
            var schema = SchemaMap.Build(contract.Messages, responses, contract.Compatibility, contract.Service);
            var server = ApplicationInfo.Parser.ParseFrom(
                schema.FromServer(ApplicationInfo.Descriptor, applicationInfo));
            return new ZennefenSession(channel, invoker, schema, contract, server);
        }
        catch
        {
            // Once the application info call has succeeded, a later failure still sends
            // close_connection before the original exception is rethrown.
            await CloseConnectionAsync(contract, invoker);
            throw;
        }
    }

    private static readonly TimeSpan ReflectionTimeout = TimeSpan.FromSeconds(30);
    private static readonly TimeSpan CloseTimeout = TimeSpan.FromSeconds(5);

    private static async Task CloseConnectionAsync(ZennefenContract contract, CallInvoker invoker)
    {
        try
        {
            // Uses a fixed deadline rather than a token, so this cleanup is bounded by
            // CloseTimeout even when the caller's token is already cancelled.
            await CallUnmappedAsync(
                contract, invoker, "close_connection", Empty.Descriptor,
                new CallOptions(deadline: DateTime.UtcNow + CloseTimeout));
        }
        // If the old plugin did close before its bounded response wait, the
        // authenticated channel may immediately turn into an RPC transport
        // failure. The subsequent plugin termination is the important cleanup;
        // ignoring this cannot touch any other application instance.
        catch (RpcException)
        {
        }
    }

    /// <summary>
    /// Identity marshaller: the bytes go out and come back unchanged, leaving any parsing or
    /// mapping to the caller.
    /// </summary>
    private static readonly Marshaller<byte[]> RawBytes = Marshallers.Create(b => b, b => b);

    private static async Task<byte[]> CallUnmappedAsync(
        ZennefenContract contract, CallInvoker invoker, string methodName, MessageDescriptor response, CallOptions options)
    {
        // The wire method name comes from the contract service's lookup, not directly from
        // methodName.
        var method = contract.Service.Get(methodName, Empty.Descriptor, response);
        var requestMethod = new Method<byte[], byte[]>(MethodType.Unary, contract.ServiceName, method.Name, RawBytes, RawBytes);
        return await invoker.AsyncUnaryCall<byte[], byte[]>(
            requestMethod, null, options, Array.Empty<byte>());
    }

    public TResponse Call<TRequest, TResponse>(
        string methodName, TRequest request, DateTime? deadline = null)
        where TRequest : class, IMessage<TRequest>, new()
        where TResponse : class, IMessage<TResponse>, new()
    {
        // One cached Method object serves every calling thread.
        var method = (Method<TRequest, TResponse>)_methods.GetOrAdd(methodName, n =>
        {
            // Looked up against the contract's service with the expected descriptors once, before
            // the Method is built and cached; the lookup result itself is not kept.
            _service.Get(n, new TRequest().Descriptor, new TResponse().Descriptor);
            return new Method<TRequest, TResponse>(
                MethodType.Unary, _service.FullName, n, _schema.CreateMarshaller<TRequest>(), _schema.CreateMarshaller<TResponse>());
        });

        return _invoker.BlockingUnaryCall(method, null, new CallOptions(deadline: deadline), request);
    }

    /// <summary>Calls with the request typed and the response left in its wire form.</summary>
    public byte[] CallUnparsed<TRequest, TResponse>(string methodName, TRequest request)
        where TRequest : class, IMessage<TRequest>, new()
        where TResponse : class, IMessage<TResponse>, new()
    {
        var response = new TResponse().Descriptor;
        _service.Get(methodName, request.Descriptor, response);
        var method = new Method<TRequest, byte[]>(
            MethodType.Unary, _service.FullName, methodName, _schema.CreateMarshaller<TRequest>(), RawBytes);
        // Unlike Call, no Method is cached; the reply bytes pass through the schema's FromServer
        // for the response descriptor.
        return _schema.FromServer(response, _invoker.BlockingUnaryCall(method, null, default, request));
    }

    /// <summary>
    /// Here an RpcException reaches the caller, unlike the close sent from CloseConnectionAsync.
    /// </summary>
    public void CloseConnection() => Call<Empty, Empty>(
        "close_connection", new Empty(), DateTime.UtcNow + CloseTimeout);

    public void DisposeChannel() => _channel?.Dispose();
}
