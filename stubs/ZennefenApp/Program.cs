// Stand-in for the Zennefen application (RFEM or RSTAB) as far as its gRPC server goes: serves the
// model of a JSON file on 127.0.0.1 until Ctrl+C or SIGTERM.
//
//   dotnet stubs/ZennefenApp/bin/Debug/net10.0/ZennefenApp.dll --api-key KEY [--port N] [--model PATH] [--version V]
//
// Each argument may come from a setting instead: ZENNEFENAPP_API_KEY, ZENNEFENAPP_PORT (0, the
// default, lets the system choose), ZENNEFENAPP_MODEL (default models/frame.json beside the program)
// and ZENNEFENAPP_VERSION (default: the model file's application version).
using System.Runtime.InteropServices;
using ZennefenApp;

var options = new ZennefenAppOptions
{
    ApiKey = Environment.GetEnvironmentVariable("ZENNEFENAPP_API_KEY"),
    Port = int.TryParse(Environment.GetEnvironmentVariable("ZENNEFENAPP_PORT"), out var fromSetting) ? fromSetting : 0,
    ModelPath = Environment.GetEnvironmentVariable("ZENNEFENAPP_MODEL"),
    Version = Environment.GetEnvironmentVariable("ZENNEFENAPP_VERSION"),
    Log = Console.WriteLine,
};
for (var i = 0; i + 1 < args.Length; i += 2)
{
    switch (args[i])
    {
        case "--api-key": options.ApiKey = args[i + 1]; break;
        case "--port": options.Port = int.Parse(args[i + 1]); break;
        case "--model": options.ModelPath = args[i + 1]; break;
        case "--version": options.Version = args[i + 1]; break;
        default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
    }
}

if (string.IsNullOrEmpty(options.ApiKey))
{
    Console.Error.WriteLine("An API key is needed: --api-key KEY or ZENNEFENAPP_API_KEY.");
    return 2;
}

await using var server = await ZennefenAppServer.StartAsync(options);
var info = server.Model.Application;
Console.WriteLine($"Zennefen application stand-in ({info.Name} {info.Version}, {server.Model.Product.Name}) listening on 127.0.0.1:{server.Port}");
var stopped = new TaskCompletionSource();
using var onInterrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, Stop);
using var onTerminate = PosixSignalRegistration.Create(PosixSignal.SIGTERM, Stop);
await stopped.Task;
await server.StopAsync();
return 0;

void Stop(PosixSignalContext context)
{
    context.Cancel = true;
    stopped.TrySetResult();
}
