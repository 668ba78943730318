namespace PrideZa.PluginSystem.Drivers;

/// <summary>
/// The command line of a plug-in process: the program, the host port and session id, and the driver's
/// options, each given as <c>--name value</c>. AddOption returns a new instance.
/// </summary>
internal sealed class PluginProcessStartInfo
{
    public const string PortOption = "port";
    public const string CommunicationIdOption = "communication-id";

    private readonly List<(string Name, string Value)> _options;

    public PluginProcessStartInfo(string path, int port, string communicationId)
        : this(path, port, communicationId, new List<(string, string)>())
    {
    }

    private PluginProcessStartInfo(string path, int port, string communicationId, List<(string, string)> options)
    {
        Path = path;
        Port = port;
        CommunicationId = communicationId;
        _options = options;
    }

    public string Path { get; }
    public int Port { get; }
    public string CommunicationId { get; }

    public PluginProcessStartInfo AddOption(string name, string value)
    {
        return new PluginProcessStartInfo(Path, Port, CommunicationId, new List<(string, string)>(_options) { (name, value) });
    }

    public IEnumerable<string> GetArguments()
    {
        yield return "--" + PortOption;
        yield return Port.ToString(System.Globalization.CultureInfo.InvariantCulture);
        yield return "--" + CommunicationIdOption;
        yield return CommunicationId;
        foreach (var (name, value) in _options)
        {
            yield return "--" + name;
            yield return value;
        }
    }
}
