// Stand-in for the BIM link HUB program: starts the HubServer on loopback and publishes its
// endpoint where the links read it, until Ctrl+C or SIGTERM.
//
//   dotnet stubs/BimLinkHub/bin/Debug/net10.0/BimLinkHub.dll [--port N] [--endpoint-file PATH]
//
// The port comes from --port, else the BIMLINKHUB_PORT setting, else the links' default port
// (0 lets the system choose). The endpoint file defaults to the one the links read (HubEndpoint).
using System.Runtime.InteropServices;
using BimLinkHub;
using PrideZa.BimLinkHub.LinkClient;

var port = int.TryParse(Environment.GetEnvironmentVariable("BIMLINKHUB_PORT"), out var fromSetting) ? fromSetting : HubEndpoint.DefaultPort;
var endpointFile = HubEndpoint.FilePath;
for (var i = 0; i + 1 < args.Length; i += 2)
{
    switch (args[i])
    {
        case "--port": port = int.Parse(args[i + 1]); break;
        case "--endpoint-file": endpointFile = args[i + 1]; break;
        default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
    }
}

var hub = HubServer.Start(port, endpointFile, Console.WriteLine);
Console.WriteLine($"BIM link HUB stand-in listening on {hub.Target}, endpoint published to {endpointFile}");
var stopped = new TaskCompletionSource();
using var onInterrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, Stop);
using var onTerminate = PosixSignalRegistration.Create(PosixSignal.SIGTERM, Stop);
await stopped.Task;
await hub.StopAsync();
return 0;

void Stop(PosixSignalContext context)
{
    context.Cancel = true;
    stopped.TrySetResult();
}
