/*
 * Puts an authorization header on every outgoing gRPC call that passes through it. Each of the
 * five client call kinds sends its context through WithKey, which builds a new header set from the
 * caller's headers plus the bearer value. It then hands a new context to the continuation, and the
 * request itself is passed on as it came.
 */
using Grpc.Core;
using Grpc.Core.Interceptors;

namespace PrideZa.TellaVex;

/// <summary>
/// Adds the API key as a bearer token to the headers of every call, of every kind, made through
/// the intercepted invoker. The caller's own headers are copied, never changed.
/// </summary>
internal sealed class BearerTokenInterceptor : Interceptor
{
    /// <summary>
    /// Built once in the constructor and reused, so every call sends the same value.
    /// </summary>
    private readonly string _authorization;

    /// <summary>
    /// A key of "abc" gives "Bearer abc"; a null key gives just "Bearer ", since string
    /// concatenation treats null as empty.
    /// </summary>
    public BearerTokenInterceptor(string apiKey) => _authorization = "Bearer " + apiKey;

    public override TResponse BlockingUnaryCall<TRequest, TResponse>(
        TRequest request, ClientInterceptorContext<TRequest, TResponse> context,
        BlockingUnaryCallContinuation<TRequest, TResponse> continuation) =>
        continuation(request, WithKey(context));

    public override AsyncUnaryCall<TResponse> AsyncUnaryCall<TRequest, TResponse>(
        TRequest request, ClientInterceptorContext<TRequest, TResponse> context,
        AsyncUnaryCallContinuation<TRequest, TResponse> continuation) =>
        continuation(request, WithKey(context));

    public override AsyncServerStreamingCall<TResponse> AsyncServerStreamingCall<TRequest, TResponse>(
        TRequest request, ClientInterceptorContext<TRequest, TResponse> context,
        AsyncServerStreamingCallContinuation<TRequest, TResponse> continuation) =>
        continuation(request, WithKey(context));

    /// <summary>
    /// Client and duplex streaming calls carry no request at the start, so only the context is
    /// swapped.
    /// </summary>
    public override AsyncClientStreamingCall<TRequest, TResponse> AsyncClientStreamingCall<TRequest, TResponse>(
        ClientInterceptorContext<TRequest, TResponse> context,
        AsyncClientStreamingCallContinuation<TRequest, TResponse> continuation) =>
        continuation(WithKey(context));

    public override AsyncDuplexStreamingCall<TRequest, TResponse> AsyncDuplexStreamingCall<TRequest, TResponse>(
        ClientInterceptorContext<TRequest, TResponse> context,
        AsyncDuplexStreamingCallContinuation<TRequest, TResponse> continuation) =>
        continuation(WithKey(context));

    private ClientInterceptorContext<TRequest, TResponse> WithKey<TRequest, TResponse>(
        ClientInterceptorContext<TRequest, TResponse> context)
        where TRequest : class
        where TResponse : class
    {
        var headers = new Metadata();
        // A call made with no headers gets an empty collection here, so the loop runs zero times
        // and the result holds only the authorization entry.
        foreach (var entry in context.Options.Headers ?? new Metadata())
        {
            headers.Add(entry);
        }

        // Appended after the copied entries; Metadata is a list, so an authorization header the
        // caller already set stays beside this one.
        headers.Add("authorization", _authorization);
        // Method and host are kept, and only the options change: WithHeaders yields new options
        // rather than altering the caller's.
        return new ClientInterceptorContext<TRequest, TResponse>(
            context.Method, context.Host, context.Options.WithHeaders(headers));
    }
}
