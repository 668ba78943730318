// Stand-in for the Elteza anchor-design web service: serves the routes of 037's clients on loopback
// until Ctrl+C or SIGTERM.
//
//   dotnet stubs/EltezaService/bin/Debug/net10.0/EltezaService.dll [--url http://127.0.0.1:PORT]
//
// The URL may come from the setting ELTEZA_STANDIN_URL instead (default http://127.0.0.1:63970).
// Point the client at it with IDEA_ELTEZA_URL=http://127.0.0.1:PORT/external/api/embercalculationintegration/
using System.Runtime.InteropServices;

namespace EltezaService;

internal static class Program
{
    private static async Task<int> Main(string[] args)
    {
        string url = Environment.GetEnvironmentVariable("ELTEZA_STANDIN_URL") ?? "http://127.0.0.1:63970";
        if (args.Length == 2 && args[0] == "--url")
        {
            url = args[1];
        }
        else if (args.Length != 0)
        {
            Console.Error.WriteLine("usage: EltezaService [--url http://127.0.0.1:PORT]");
            return 2;
        }

        await using var server = await EltezaServer.StartAsync(url, Console.WriteLine);
        Console.WriteLine($"Elteza stand-in listening: design API {server.ApiUrl}");
        var stopped = new TaskCompletionSource();
        using var onInterrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, Stop);
        using var onTerminate = PosixSignalRegistration.Create(PosixSignal.SIGTERM, Stop);
        await stopped.Task;
        return 0;

        void Stop(PosixSignalContext context)
        {
            context.Cancel = true;
            stopped.TrySetResult();
        }
    }
}
