// Stand-in for the Zennefen application's gRPC server: on 127.0.0.1 only, it serves the product's
// "Application" service and server reflection to callers that send the API key as a bearer token,
// answering from the model it holds.
using System.Net;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.AspNetCore.Server.Model;
using Grpc.Core;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PrideZa.ZensaRel.Reflection;
using Zennefen.Api.Common;
using ResultsQuery = Zennefen.Api.Rfem.Results.ResultsQuery;
using ResultsType = Zennefen.Api.Rfem.Results.ResultsType;

namespace ZennefenApp;

public sealed class ZennefenAppOptions
{
    /// <summary>The key callers must send ("authorization: Bearer key"). Required.</summary>
    public string ApiKey { get; set; }

    /// <summary>The port on 127.0.0.1; 0 lets the system choose.</summary>
    public int Port { get; set; }

    /// <summary>The model file; null serves models/frame.json beside the program.</summary>
    public string ModelPath { get; set; }

    /// <summary>Reported instead of the model file's application version when set.</summary>
    public string Version { get; set; }

    /// <summary>Where each call is logged; null logs nothing.</summary>
    public Action<string> Log { get; set; }
}

public sealed class ZennefenAppServer : IAsyncDisposable
{
    private readonly WebApplication _app;
    private int _closedConnections;

    private ZennefenAppServer(WebApplication app, ZennefenModel model)
    {
        _app = app;
        Model = model;
    }

    public static string DefaultModelPath => Path.Combine(AppContext.BaseDirectory, "models", "frame.json");

    public ZennefenModel Model { get; }

    public int Port { get; private set; }

    /// <summary>How many close_connection calls were answered.</summary>
    public int ClosedConnections => _closedConnections;

    public static async Task<ZennefenAppServer> StartAsync(ZennefenAppOptions options)
    {
        if (string.IsNullOrEmpty(options.ApiKey))
        {
            throw new ArgumentException("The Zennefen application stand-in needs an API key.");
        }

        var model = ZennefenModel.Load(options.ModelPath ?? DefaultModelPath);
        if (!string.IsNullOrEmpty(options.Version))
        {
            model.Application.Version = options.Version;
        }

        var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        builder.Logging.ClearProviders();
        builder.WebHost.ConfigureKestrel(o => o.Listen(IPAddress.Loopback, options.Port, l => l.Protocols = HttpProtocols.Http2));
        builder.Services.AddGrpc(o => o.MaxReceiveMessageSize = null);
        ZennefenAppServer server = null;
        builder.Services.AddSingleton<IServiceMethodProvider<Service>>(
            new Methods(options.ApiKey, model, () => Interlocked.Increment(ref server._closedConnections), options.Log ?? (_ => { })));
        var app = builder.Build();
        app.MapGrpcService<Service>();
        server = new ZennefenAppServer(app, model);
        await app.StartAsync();
        server.Port = new Uri(app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First()).Port;
        return server;
    }

    public Task StopAsync() => _app.StopAsync();

    public async ValueTask DisposeAsync() => await _app.DisposeAsync();

    /// <summary>The service type the methods are bound to; the handlers don't use its instances.</summary>
    private sealed class Service;

    private sealed class Methods(string key, ZennefenModel model, Action closed, Action<string> log) : IServiceMethodProvider<Service>
    {
        private static readonly Marshaller<byte[]> Raw = Marshallers.Create(b => b, b => b);

        private static readonly Marshaller<ServerReflectionRequest> ReflectionRequest =
            Marshallers.Create(r => r.ToByteArray(), ServerReflectionRequest.Parser.ParseFrom);

        private static readonly Marshaller<ServerReflectionResponse> ReflectionResponse =
            Marshallers.Create(r => r.ToByteArray(), ServerReflectionResponse.Parser.ParseFrom);

        private readonly SchemaReflection _reflection = new(model.Product.Files);

        public void OnServiceMethodDiscovery(ServiceMethodProviderContext<Service> context)
        {
            var service = model.Product.Service;
            foreach (var method in service.Methods)
            {
                context.AddUnaryMethod(new Method<byte[], byte[]>(MethodType.Unary, service.FullName, method.Name, Raw, Raw), [],
                    (_, request, call) => Task.FromResult(Answer(method.Name, request, call)));
            }

            foreach (var reflection in new[] { "grpc.reflection.v1.ServerReflection", "grpc.reflection.v1alpha.ServerReflection" })
            {
                context.AddDuplexStreamingMethod(
                    new Method<ServerReflectionRequest, ServerReflectionResponse>(
                        MethodType.DuplexStreaming, reflection, "ServerReflectionInfo", ReflectionRequest, ReflectionResponse),
                    [],
                    async (_, requests, responses, call) =>
                    {
                        Authorize(call);
                        while (await requests.MoveNext())
                        {
                            log($"{reflection}: {requests.Current}");
                            await responses.WriteAsync(_reflection.Answer(requests.Current));
                        }
                    });
            }
        }

        private void Authorize(ServerCallContext call)
        {
            if (call.RequestHeaders.GetValue("authorization") != "Bearer " + key)
            {
                log($"{call.Method}: refused, wrong API key");
                throw new RpcException(new Status(StatusCode.Unauthenticated, "The API key is not valid."));
            }
        }

        private byte[] Answer(string method, byte[] request, ServerCallContext call)
        {
            Authorize(call);
            log($"{method} ({request.Length} bytes)");
            IMessage reply = method switch
            {
                "get_application_info" => model.Application,
                "close_connection" => Close(),
                "get_model_main_parameters" => Open().MainParameters,
                "get_base_data" => Open().BaseData,
                "has_results" => new BoolValue { Value = Open().HasResults },
                "get_object_list" => Open().ObjectsOf(GetObjectListRequest.Parser.ParseFrom(request)),
                // RSTAB's results query has the same layout as RFEM's.
                "get_results" => Results(ResultsQuery.Parser.ParseFrom(request)),
                _ => throw new RpcException(new Status(StatusCode.Unimplemented, method)),
            };
            return reply.ToByteArray();
        }

        private Empty Close()
        {
            closed();
            return new Empty();
        }

        private ZennefenModel Open() => model.MainParameters is not null
            ? model
            : throw new RpcException(new Status(StatusCode.FailedPrecondition, "Model not available."));

        private TableData Results(ResultsQuery query) => query.ResultsType == ResultsType.StaticAnalysisMembersInternalForces
            ? Open().InternalForces(query.Filters.Select(f => (f.ColumnId, f.FilterExpression)))
            : throw new RpcException(new Status(StatusCode.InvalidArgument, $"Results of type {query.ResultsType} are not available."));
    }
}
