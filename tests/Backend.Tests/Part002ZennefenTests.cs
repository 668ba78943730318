/*
 * Checks two parts of the RFEM client: TableDataReader, which decodes serialized TableData bytes
 * into column ids, a shape and a callback per row, and RfemApplication, which connects over gRPC
 * with an API key. For the second test, a Kestrel server on a loopback port maps every unary
 * method of the RFEM service onto one raw-bytes handler that answers from a switch. It also serves
 * the reflection stream from a fixed list of schema files. Every call, reflection included, is
 * checked against the bearer key first, and the server counts close_connection calls so the test
 * can read the count after closing.
 */
using System.Net;
using Google.Protobuf;
using Google.Protobuf.Reflection;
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
using PrideZa.TellaVex;
using PrideZa.ZensaRel.Reflection;
using Xunit;
using Zennefen.Api.Common;
using Zennefen.Api.Rfem;
using Zennefen.Api.Rfem.Results;
using Zennefen.Api.Rfem.StructureCore;
using NullValue = Zennefen.Api.Common.NullValue;
using Value = Zennefen.Api.Common.Value;

namespace Backend.Tests;

public class Part002ZennefenTests
{
    [Fact]
    public void TableDataReader_reads_columns_and_cells_of_each_kind()
    {
        // The header strings come back unchanged as shape.ColumnIds.
        var table = new TableData { ColumnIds = { "loading", "member_no", "x", "done", "kind" } };
        // Five value kinds plus a sixth value that lies past the five cells requested and must not
        // appear; the enum cell reads as its Name, "CO", not its number 3.
        table.Rows.Add(Row(
            new Value { StringValue = "LC1" }, new Value { IntValue = 4 }, new Value { DoubleValue = 0.5 },
            new Value { BoolValue = true }, new Value { EnumValue = new EnumerationId { Value = 3, Name = "CO" } },
            new Value { StringValue = "beyond the cells asked for" }));
        // An int, an explicit null, and nothing for cells 2 to 4; both the null and the missing
        // cells must read as empty.
        table.Rows.Add(Row(new Value { IntValue = -1 }, new Value { NullValue = NullValue.NullValue }));

        var rows = new List<TableCell[]>();
        // The callback gets each row's index and cells; ToArray copies the cells into an array the
        // test keeps.
        var shape = TableDataReader.Read(table.ToByteArray(), 5, (index, cells) => rows.Add(cells.ToArray()));

        Assert.Equal(new[] { "loading", "member_no", "x", "done", "kind" }, shape.ColumnIds);
        // Columns is the count requested (5); Rows is a long count of the rows read (2).
        Assert.Equal((5, 2L), (shape.Columns, shape.Rows));
        // Text renders each kind: 4 as "4", 0.5 as "0.5", true as "True".
        Assert.Equal(new[] { "LC1", "4", "0.5", "True", "CO" }, rows[0].Select(c => c.Text));
        Assert.True(rows[1][0].TryGetInt(out var minusOne) && minusOne == -1);
        Assert.True(rows[1][1].IsEmpty && rows[1][4].IsEmpty);

        // Without id columns the numbered columns name the table.
        var numbered = new TableData { Columns = { new TableColumn { Id = "a" }, new TableColumn { Id = "b" } } };
        // With no ColumnIds, the ids come from each TableColumn's Id, in order.
        Assert.Equal(new[] { "a", "b" }, TableDataReader.Read(numbered.ToByteArray(), 1, (_, _) => { }).ColumnIds);
    }

    /// <summary>
    /// Each array is malformed as its comment states, and every case must raise
    /// InvalidDataException rather than another exception type.
    /// </summary>
    [Theory]
    [InlineData(new byte[] { 0x0A, 0x02, 0xC3, 0x28 })] // a column id that is not UTF-8
    [InlineData(new byte[] { 0x0A, 0x05, 0x61 })] // a column id longer than the bytes
    [InlineData(new byte[] { 0x00, 0x01 })] // field 0
    public void TableDataReader_rejects_broken_bytes(byte[] bytes)
    {
        Assert.Throws<InvalidDataException>(() => TableDataReader.Read(bytes, 1, (_, _) => { }));
    }

    [Fact]
    public async Task RfemApplication_connects_with_the_api_key_and_reads_the_model()
    {
        // A fresh loopback server that accepts only "right-key"; await using disposes the web app
        // at the end.
        await using var server = await TestServer.StartAsync("right-key");

        // With the wrong key, Authorize throws Unauthenticated on the server, and the caller
        // receives it as an RpcException with that status.
        var refused = await Assert.ThrowsAsync<RpcException>(() => RfemApplication.ConnectAsync("wrong-key", server.Port));
        Assert.Equal(StatusCode.Unauthenticated, refused.StatusCode);

        var app = await RfemApplication.ConnectAsync("right-key", server.Port);
        // The expected text is the Name and Version of the server's application info reply, "Test
        // server" and "6.14", joined by a space.
        Assert.Equal("Test server 6.14", app.ServerDescription);
        Assert.Equal(BaseData.Types.GeneralSettings.Types.GlobalAxesOrientation.ZDown, app.GetBaseData().GeneralSettings.GlobalAxesOrientation);
        Assert.Equal("Frame", app.GetModelMainParameters().ModelName);
        Assert.True(app.HasResults());

        // The request names Member and Node, and the server returns the matching objects in its
        // own model order. Each one is printed as its descriptor name plus its "no" field, read
        // through protobuf reflection.
        var objects = app.GetObjectList([new Member(), new Node()], false);
        Assert.Equal(new[] { "Member 1", "Node 1", "Node 2" }, objects.Select(o => $"{o.Descriptor.Name} {o.Descriptor.FindFieldByName("no").Accessor.GetValue(o)}"));
        Assert.Equal(3.0, objects.OfType<Member>().Single().Length);

        // The server adds its row only when the query type equals
        // StaticAnalysisMembersInternalForces and the one filter is "1", so the single row
        // expected below shows the request arrived in that form.
        var results = app.GetResults(ResultsType.MemberInternalForces, [new ResultsFilter { ColumnId = "member_no", FilterExpression = "1" }]);
        var shape = TableDataReader.Read(results, 2, (_, _) => { });
        Assert.Equal((2, 1L), (shape.Columns, shape.Rows));

        // Close sends close_connection, whose handler increments the server's counter once.
        app.Close();
        Assert.Equal(1, server.Closed);
    }

    /// <summary>
    /// Builds a TableRow holding the given values in order.
    /// </summary>
    private static TableRow Row(params Value[] values)
    {
        var row = new TableRow();
        row.Values.AddRange(values);
        return row;
    }

    /// <summary>
    /// A gRPC server on 127.0.0.1 that serves the RFEM contract's service and the reflection
    /// service from the client's own schema files, over a one-member model, to callers with the key.
    /// </summary>
    private sealed class TestServer : IAsyncDisposable
    {
        /// <summary>
        /// The running web app; DisposeAsync disposes it.
        /// </summary>
        private readonly WebApplication _app;
        /// <summary>
        /// Count of close_connection calls, incremented with Interlocked by Methods.Close through
        /// the server callback.
        /// </summary>
        private int _closed;

        private TestServer(WebApplication app) => _app = app;

        public int Port { get; private set; }

        public int Closed => _closed;

        public static async Task<TestServer> StartAsync(string key)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            // Port 0 on loopback lets the OS choose a free port; HTTP/2 only, because gRPC runs on
            // it and without TLS there is no negotiation.
            builder.WebHost.ConfigureKestrel(o => o.Listen(IPAddress.Loopback, 0, l => l.Protocols = HttpProtocols.Http2));
            builder.Services.AddGrpc();
            // server is still null when the singleton factory is registered, so Methods gets a
            // lambda that reads the variable later, after it is assigned below.
            TestServer server = null;
            builder.Services.AddSingleton<IServiceMethodProvider<Service>>(_ => new Methods(key, () => server));
            var app = builder.Build();
            app.MapGrpcService<Service>();
            server = new TestServer(app);
            await app.StartAsync();
            // The real port is known only after StartAsync has bound it, so it is read back from
            // the first server address.
            var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            server.Port = new Uri(address).Port;
            return server;
        }

        public async ValueTask DisposeAsync() => await _app.DisposeAsync();

        /// <summary>
        /// Empty marker type for the gRPC service binding; all its methods come from Methods.
        /// </summary>
        private sealed class Service;

        private sealed class Methods(string key, Func<TestServer> server) : IServiceMethodProvider<Service>
        {
            /// <summary>
            /// Pass-through marshaller: unary requests and replies stay as raw bytes, which Answer
            /// parses and serializes by hand.
            /// </summary>
            private static readonly Marshaller<byte[]> Raw = Marshallers.Create(b => b, b => b);

            /// <summary>
            /// Schema files that the reflection service answers from; a symbol defined outside
            /// these files gets NotFound.
            /// </summary>
            private static readonly FileDescriptor[] Files =
            [
                RfemReflection.Descriptor, Member.Descriptor.File, Node.Descriptor.File, CrossSection.Descriptor.File, Material.Descriptor.File,
                Zennefen.Api.Rfem.Loading.LoadCase.Descriptor.File, Zennefen.Api.Rfem.Loading.LoadCombination.Descriptor.File,
                Zennefen.Api.Rfem.Loading.ResultCombination.Descriptor.File, Zennefen.Api.Rfem.TypesForMembers.MemberEccentricity.Descriptor.File,
            ];

            public void OnServiceMethodDiscovery(ServiceMethodProviderContext<Service> context)
            {
                // Every method of the first service in the RFEM file is mapped to the same raw
                // handler, which dispatches on the method name.
                var service = RfemReflection.Descriptor.Services[0];
                foreach (var method in service.Methods)
                {
                    context.AddUnaryMethod(new Method<byte[], byte[]>(MethodType.Unary, service.FullName, method.Name, Raw, Raw), [],
                        (_, request, call) => Task.FromResult(Answer(method.Name, request, call)));
                }

                // A duplex stream: one response is written per request received, until the client
                // ends its side.
                context.AddDuplexStreamingMethod(
                    new Method<ServerReflectionRequest, ServerReflectionResponse>(MethodType.DuplexStreaming, "grpc.reflection.v1.ServerReflection", "ServerReflectionInfo",
                        Marshallers.Create<ServerReflectionRequest>(r => r.ToByteArray(), ServerReflectionRequest.Parser.ParseFrom),
                        Marshallers.Create<ServerReflectionResponse>(r => r.ToByteArray(), ServerReflectionResponse.Parser.ParseFrom)),
                    [],
                    async (_, requests, responses, call) =>
                    {
                        // The key is checked once, before any request is read, so a wrong key
                        // fails the whole stream at the start.
                        Authorize(call);
                        while (await requests.MoveNext())
                        {
                            // Only FileContainingSymbol is read; a request of another kind carries
                            // an empty symbol and so gets NotFound.
                            await responses.WriteAsync(Reflect(requests.Current.FileContainingSymbol));
                        }
                    });
            }

            private void Authorize(ServerCallContext call)
            {
                // A missing header, or any value other than "Bearer " followed by the key, fails
                // the comparison.
                if (call.RequestHeaders.GetValue("authorization") != "Bearer " + key)
                {
                    throw new RpcException(new Status(StatusCode.Unauthenticated, "The API key is not valid."));
                }
            }

            private byte[] Answer(string method, byte[] request, ServerCallContext call)
            {
                Authorize(call);
                // Replies are built inline; a method name not listed gets Unimplemented.
                IMessage reply = method switch
                {
                    "get_application_info" => new ApplicationInfo { Name = "Test server", Version = "6.14" },
                    "close_connection" => Close(),
                    "get_model_main_parameters" => new ModelMainParameters { ModelName = "Frame", ModelPath = "/models/Frame.rf6" },
                    "get_base_data" => new BaseData { GeneralSettings = new() { GlobalAxesOrientation = BaseData.Types.GeneralSettings.Types.GlobalAxesOrientation.ZDown } },
                    "has_results" => new BoolValue { Value = true },
                    "get_object_list" => ObjectsOf(GetObjectListRequest.Parser.ParseFrom(request)),
                    "get_results" => ResultsOf(ResultsQuery.Parser.ParseFrom(request)),
                    _ => throw new RpcException(new Status(StatusCode.Unimplemented, method)),
                };
                return reply.ToByteArray();
            }

            private Empty Close()
            {
                // server() resolves the TestServer only now, at call time, by which point
                // StartAsync has set it.
                Interlocked.Increment(ref server()._closed);
                return new Empty();
            }

            private static ObjectList ObjectsOf(GetObjectListRequest request)
            {
                IMessage[] model =
                [
                    new Member { No = 1, NodeStart = 1, NodeEnd = 2, Length = 3.0 },
                    new Node { No = 1 }, new Node { No = 2, Coordinate1 = 3.0 },
                ];
                // Any.GetTypeName takes the part of each type URL after the last slash, which is
                // compared with message full names; repeated types collapse in the set.
                var types = request.Objects.Select(o => Any.GetTypeName(o.TypeUrl)).ToHashSet();
                var list = new ObjectList();
                // Filtering the fixed model keeps its order, so Member 1 comes before the nodes
                // whatever the request order; each match is packed back into an Any.
                list.Objects.AddRange(model.Where(o => types.Contains(o.Descriptor.FullName)).Select(Any.Pack));
                return list;
            }

            private static TableData ResultsOf(ResultsQuery query)
            {
                var table = new TableData { ColumnIds = { "member_no", "n" } };
                // Because && stops early, Single is reached only when the type matches, and it
                // then throws unless there is exactly one filter; in every other case the table
                // has columns but no rows.
                if (query.ResultsType == ResultsType.StaticAnalysisMembersInternalForces && query.Filters.Single().FilterExpression == "1")
                {
                    table.Rows.Add(Row(new Value { IntValue = 1 }, new Value { DoubleValue = -12.5 }));
                }

                return table;
            }

            private static ServerReflectionResponse Reflect(string symbol)
            {
                // Only services and top-level message types are matched, and the first file in
                // Files that defines the symbol wins.
                var file = Files.FirstOrDefault(f => Defines(f, symbol));
                if (file is null)
                {
                    return new ServerReflectionResponse { ErrorResponse = new ErrorResponse { ErrorCode = (int)StatusCode.NotFound, ErrorMessage = symbol } };
                }

                var answer = new FileDescriptorResponse();
                // sent records each file name, so a dependency shared by several files is sent
                // once; the requested file goes first, then its dependencies depth-first.
                var sent = new HashSet<string>();
                void add(FileDescriptor f)
                {
                    if (!sent.Add(f.Name)) return;
                    answer.FileDescriptorProto.Add(f.SerializedData);
                    foreach (var d in f.Dependencies) add(d);
                }

                add(file);
                return new ServerReflectionResponse { FileDescriptorResponse = answer };
            }

            private static bool Defines(FileDescriptor file, string symbol) =>
                file.Services.Any(s => s.FullName == symbol) || file.MessageTypes.Any(m => m.FullName == symbol);
        }
    }
}
