using System;
using System.Threading.Tasks;
using Google.Protobuf;
using Grpc.Core;
using Grpc.Core.Interceptors;
using PrideZa.Plugin;

namespace PrideZa.BimLinkHub.LinkClient
{
    /// <summary>
    /// Logs what a LinkDataService call fails with and hands the HUB a status it can read: a
    /// refusal (<see cref="LinkFailureException"/>) as FailedPrecondition with its
    /// <see cref="Contracts.LinkError"/> in the trailer <see cref="LinkErrorTrailer"/>, anything
    /// else as Internal. An RpcException the service threw itself passes unchanged.
    /// </summary>
    internal sealed class LinkDataServiceExceptionInterceptor : Interceptor
    {
        /// <summary>The trailer carrying the serialized LinkError of a refusal.</summary>
        internal const string LinkErrorTrailer = "link-error-bin";

        private readonly IPluginLogger _logger;

        public LinkDataServiceExceptionInterceptor(IPluginLogger logger)
        {
            _logger = logger;
        } // end constructor

        public override async Task<TResponse> UnaryServerHandler<TRequest, TResponse>(
            TRequest request, ServerCallContext context, UnaryServerMethod<TRequest, TResponse> continuation)
        {
            try
            {
                return await continuation(request, context);
            }
            catch (RpcException e)
            {
                _logger?.LogWarning(context.Method + " ended with " + e.Status);
                throw;
            }
            catch (Exception e)
            {
                throw Translate(e, context);
            }
        } // end function UnaryServerHandler

        public override async Task ServerStreamingServerHandler<TRequest, TResponse>(
            TRequest request, IServerStreamWriter<TResponse> responseStream, ServerCallContext context,
            ServerStreamingServerMethod<TRequest, TResponse> continuation)
        {
            try
            {
                await continuation(request, responseStream, context);
            }
            catch (RpcException e)
            {
                _logger?.LogWarning(context.Method + " ended with " + e.Status);
                throw;
            }
            catch (Exception e)
            {
                throw Translate(e, context);
            }
        } // end function ServerStreamingServerHandler

        private RpcException Translate(Exception e, ServerCallContext context)
        {
            if (e is LinkFailureException refusal)
            {
                _logger?.LogInformation(context.Method + " refused: " + refusal.Code + " " + refusal.Message);
                var trailers = new Metadata { { LinkErrorTrailer, HubLinkErrors.ToProto(refusal).ToByteArray() } };
                return new RpcException(new Status(StatusCode.FailedPrecondition, refusal.Message), trailers);
            }

            if (e is OperationCanceledException && context.CancellationToken.IsCancellationRequested)
            {
                _logger?.LogInformation(context.Method + " cancelled by the HUB");
                return new RpcException(new Status(StatusCode.Cancelled, "The HUB cancelled the call."));
            }

            _logger?.LogError(context.Method + " failed", e);
            return new RpcException(new Status(StatusCode.Internal, e.Message));
        } // end function Translate
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
