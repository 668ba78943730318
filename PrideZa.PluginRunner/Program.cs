using System.Net;
using System.Net.Sockets;
using System.Reflection;
using PrideZa.CheckbotPlugin;
using PrideZa.CheckbotPlugin.Models;

// Started by the plug-in host (019 DotNetRunnerDriver) as
//   PrideZa.PluginRunner --port <host port> --communication-id <session id> --path <plug-in assembly> [--class-name <class>]
// It loads the plug-in class, connects to the host, says Hello and Ready, then answers the host's events
// until EventPluginStop or until the host closes the connection.
var options = new Dictionary<string, string>();
for (int i = 0; i + 1 < args.Length; i += 2)
{
    options[args[i].TrimStart('-')] = args[i + 1];
}

var assembly = Assembly.LoadFrom(options["path"]);
var type = options.TryGetValue("class-name", out var className)
    ? assembly.GetType(className, throwOnError: true)
    : assembly.GetTypes().Single(t => typeof(ICheckbotPlugin).IsAssignableFrom(t) && !t.IsAbstract);
var plugin = (ICheckbotPlugin)Activator.CreateInstance(type);

string sessionId = options["communication-id"];
using var client = new TcpClient();
await client.ConnectAsync(IPAddress.Loopback, int.Parse(options["port"]));
using var channel = new PluginChannel(client.GetStream());
await channel.WriteAsync(new PluginMessage { Kind = PluginMessageKind.Hello, SessionId = sessionId, Hello = plugin.Hello });
await channel.WriteAsync(new PluginMessage { Kind = PluginMessageKind.Ready, SessionId = sessionId });

while (await channel.ReadAsync() is { } message)
{
    if (message.Kind != PluginMessageKind.Event)
    {
        continue;
    }

    bool took = await plugin.OnEvent(message.Event);
    await channel.WriteAsync(new PluginMessage { Kind = PluginMessageKind.Answer, Id = message.Id, Took = took });
    if (message.Event is EventPluginStop)
    {
        return 0;
    }
}

// The host went away or refused this session.
return 1;
