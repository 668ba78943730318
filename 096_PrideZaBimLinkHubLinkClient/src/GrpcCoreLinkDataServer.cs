/*
 * Hosts LinkDataService over gRPC on the local loopback address. Start builds a Grpc.Core server
 * with the shared Options and registers the service wrapped in
 * LinkDataServiceExceptionInterceptor, which is given the logger. It then binds a port, starts the
 * server and returns a wrapper that reports the bound port and can shut the server down.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Grpc.Core;
using Grpc.Core.Interceptors;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.Plugin;

namespace PrideZa.BimLinkHub.LinkClient
{
    /// <summary>
    /// The LinkDataService server built on Grpc.Core, listening on a free localhost port.
    /// </summary>
    internal sealed class GrpcCoreLinkDataServer : ILinkDataServer
    {
        /// <summary>
        /// Raises the receive limit to int.MaxValue, so incoming messages are not rejected for
        /// their size.
        /// </summary>
        internal static readonly IReadOnlyList<ChannelOption> Options = new[]
        {
            new ChannelOption(ChannelOptions.MaxReceiveMessageLength, int.MaxValue),
        };

        private readonly Grpc.Core.Server _server;

        private GrpcCoreLinkDataServer(Grpc.Core.Server server, int port)
        {
            _server = server;
            Port = port;
        }

        public int Port { get; }

        public static ILinkDataServer Start(HubLinkDataService service, IPluginLogger logger)
        {
            var server = new Grpc.Core.Server(Options);
            server.Services.Add(
                LinkDataService.BindService(service).Intercept(new LinkDataServiceExceptionInterceptor(logger)));
            // Port 0 lets the system pick a free port. Ports.Add returns the port actually bound,
            // and that is the value Port reports.
            var port = server.Ports.Add(new ServerPort("127.0.0.1", 0, ServerCredentials.Insecure));
            server.Start();
            return new GrpcCoreLinkDataServer(server, port);
        } // end function Start

        public Task ShutdownAsync()
        {
            return _server.ShutdownAsync();
        } // end function ShutdownAsync
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
