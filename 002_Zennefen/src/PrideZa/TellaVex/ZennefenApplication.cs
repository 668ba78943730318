using Google.Protobuf;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using Zennefen.Api.Common;
using Empty = Google.Protobuf.WellKnownTypes.Empty;

namespace PrideZa.TellaVex;

/// <summary>
/// A connected Zennefen application, typed by the messages that differ between the products. It
/// owns its session: <see cref="Close"/> says goodbye to the server and disposes the channel.
/// </summary>
public abstract class ZennefenApplication<TBaseData, THasResultsRequest, TResultsQuery>
    where TBaseData : class, IMessage<TBaseData>, new()
    where THasResultsRequest : class, IMessage<THasResultsRequest>, new()
    where TResultsQuery : class, IMessage<TResultsQuery>, new()
{
    private readonly ZennefenSession _session;
    private readonly TypeRegistry _objects;

    private protected ZennefenApplication(ZennefenSession session)
    {
        _session = session;
        _objects = session.Contract.Objects;
    }

    /// <summary>The application the session is connected to, as it reported itself.</summary>
    public ApplicationInfo Server => _session.Server;

    /// <summary>The application's name and version, for logs and messages.</summary>
    public string ServerDescription => $"{Server.Name} {Server.Version}".Trim();

    /// <summary>The name and file path of the model open in the application.</summary>
    public ModelMainParameters GetModelMainParameters() =>
        _session.Call<Empty, ModelMainParameters>("get_model_main_parameters", new Empty());

    public TBaseData GetBaseData() => _session.Call<Empty, TBaseData>("get_base_data", new Empty());

    /// <summary>Whether the open model has results.</summary>
    public bool HasResults() =>
        _session.Call<THasResultsRequest, BoolValue>("has_results", new THasResultsRequest()).Value;

    /// <summary>
    /// The model's objects of the types given, in the order the server lists them. An object with
    /// no number stands for all objects of its type; <paramref name="onlySelected"/> keeps those
    /// selected in the application. Objects of a type this contract does not know are left out.
    /// </summary>
    public List<IMessage> GetObjectList(IEnumerable<IMessage> objects, bool onlySelected)
    {
        var request = new GetObjectListRequest { OnlySelected = onlySelected };
        request.Objects.AddRange(objects.Select(Any.Pack));
        var reply = _session.Call<GetObjectListRequest, ObjectList>("get_object_list", request);

        var result = new List<IMessage>(reply.Objects.Count);
        foreach (var packed in reply.Objects)
        {
            if (_objects.Find(Any.GetTypeName(packed.TypeUrl)) is { } type)
            {
                result.Add(type.Parser.ParseFrom(packed.Value));
            }
        }

        return result;
    }

    /// <summary>The results table the query asks for, as wire bytes for <see cref="TableDataReader"/>.</summary>
    public byte[] GetResults(TResultsQuery query) =>
        _session.CallUnparsed<TResultsQuery, TableData>("get_results", query);

    /// <summary>Closes the connection, then the channel, even when the server no longer answers.</summary>
    public void Close()
    {
        try
        {
            _session.CloseConnection();
        }
        finally
        {
            _session.DisposeChannel();
        }
    }
}
