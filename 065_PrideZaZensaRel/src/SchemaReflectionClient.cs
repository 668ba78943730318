/*
 * Fetches the descriptors of the .proto files that define a list of fully-qualified symbols, over
 * the gRPC server reflection stream. The public FetchAsync copies the symbols and runs the work on
 * the thread pool. FetchFromFirstServiceAsync then tries each reflection service name in turn. The
 * per-service FetchAsync sends one file_containing_symbol request for each symbol not yet defined,
 * collects the returned files by name, and rebuilds a ServerSchema after each answer.
 */
using Grpc.Core;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using PrideZa.ZensaRel.Reflection;

namespace PrideZa.ZensaRel;

/// <summary>
/// Asks a server for the .proto files behind its services.
/// </summary>
public sealed class SchemaReflectionClient
{
    /// <summary>
    /// Tried in this order: v1alpha is used only when v1 answers Unimplemented.
    /// </summary>
    internal static readonly string[] ReflectionServices =
    {
        "grpc.reflection.v1.ServerReflection",
        "grpc.reflection.v1alpha.ServerReflection",
    };

    private const string ReflectionMethod = "ServerReflectionInfo";

    private static readonly Marshaller<ServerReflectionRequest> RequestMarshaller =
        Marshallers.Create(r => r.ToByteArray(), b => ServerReflectionRequest.Parser.ParseFrom(b));

    private static readonly Marshaller<ServerReflectionResponse> ResponseMarshaller =
        Marshallers.Create(r => r.ToByteArray(), b => ServerReflectionResponse.Parser.ParseFrom(b));

    private readonly CallInvoker _invoker;
    private readonly TimeSpan _timeout;

    public SchemaReflectionClient(CallInvoker invoker, TimeSpan timeout)
    {
        _invoker = invoker;
        _timeout = timeout;
    }

    public Task<ServerSchema> FetchAsync(IEnumerable<string> symbols, CancellationToken cancellationToken = default)
    {
        // Materialized here so the caller's sequence is enumerated once, on the calling thread,
        // before the work moves to the thread pool.
        var symbolList = symbols.ToList();
        return Task.Run(() => FetchFromFirstServiceAsync(symbolList, cancellationToken), cancellationToken);
    }

    private async Task<ServerSchema> FetchFromFirstServiceAsync(
        IReadOnlyList<string> symbols, CancellationToken cancellationToken)
    {
        RpcException? unimplemented = null;

        foreach (var service in ReflectionServices)
        {
            try
            {
                return await FetchAsync(service, symbols, cancellationToken);
            }
            catch (RpcException exception) when (exception.StatusCode == StatusCode.Unimplemented)
            {
                // Keeps the first Unimplemented error; any other RpcException leaves the loop at
                // once and reaches the caller.
                unimplemented ??= exception;
            }
        }

        // Reached only when every service name answered Unimplemented; the list is non-empty, so
        // the stored exception is set.
        throw unimplemented!;
    }

    private async Task<ServerSchema> FetchAsync(
        string service, IReadOnlyList<string> symbols, CancellationToken cancellationToken)
    {
        var method = new Method<ServerReflectionRequest, ServerReflectionResponse>(
            MethodType.DuplexStreaming, service, ReflectionMethod, RequestMarshaller, ResponseMarshaller);

        // The deadline is fixed once, when the stream opens, so the timeout covers the whole
        // exchange rather than each request.
        var options = new CallOptions(deadline: DateTime.UtcNow.Add(_timeout), cancellationToken: cancellationToken);
        using var stream = _invoker.AsyncDuplexStreamingCall(method, null, options);

        // Keyed by file name; TryAdd keeps the first copy of a file that comes back in more than
        // one answer.
        var gathered = new Dictionary<string, FileDescriptorProto>(StringComparer.Ordinal);
        var schema = new ServerSchema(gathered.Values);

        // One question per request.
        foreach (var symbol in symbols)
        {
            // A symbol defined in a file already gathered, such as one returned for an earlier
            // symbol, costs no round trip.
            if (schema.Defines(symbol))
            {
                continue;
            }

            await stream.RequestStream.WriteAsync(new ServerReflectionRequest { FileContainingSymbol = symbol });
            // Each request is answered before the next is sent, so the reply read here belongs to
            // this symbol.
            if (!await stream.ResponseStream.MoveNext(cancellationToken))
            {
                throw new RpcException(new Status(StatusCode.Internal,
                    $"{service} ended the stream before answering for {symbol}."));
            }

            var response = stream.ResponseStream.Current;
            // Any other answer, such as an error response, is ignored, and the symbol stays
            // undefined in the returned schema.
            if (response.MessageResponseCase == ServerReflectionResponse.MessageResponseOneofCase.FileDescriptorResponse)
            {
                foreach (var bytes in response.FileDescriptorResponse.FileDescriptorProto)
                {
                    var file = FileDescriptorProto.Parser.ParseFrom(bytes);
                    gathered.TryAdd(file.Name, file);
                }

                // Rebuilt so that the next Defines check sees the files just added.
                schema = new ServerSchema(gathered.Values);
            }
        }

        // Closing the request side and reading to the end lets the server finish the call before
        // the stream is disposed.
        await stream.RequestStream.CompleteAsync();
        while (await stream.ResponseStream.MoveNext(cancellationToken))
        {
        }

        return schema;
    }
}
