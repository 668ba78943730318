// Stand-in for a running MIDAS NX application's web API: serves the model of a JSON file on
// loopback until Ctrl+C or SIGTERM.
//
//   dotnet stubs/MidasApi/bin/Debug/net10.0/MidasApi.dll --key KEY [--url http://127.0.0.1:PORT] [--product civil|gen] [--model PATH]
//
// Each argument may come from a setting instead: MIDASAPI_KEY, MIDASAPI_URL (default
// http://127.0.0.1:0, the system chooses the port), MIDASAPI_PRODUCT (default civil) and
// MIDASAPI_MODEL (default: the built-in models/frame.json).
using System.Runtime.InteropServices;

namespace MidasApi;

// In a namespace: the top-level Program of .NET 10 web projects is public and would clash with other hosts'.
internal static class Program
{
    private static async Task<int> Main(string[] args)
    {
        var options = new MidasApiOptions
        {
            MapiKey = Environment.GetEnvironmentVariable("MIDASAPI_KEY"),
            Url = Environment.GetEnvironmentVariable("MIDASAPI_URL") ?? MidasApiOptions.DefaultUrl,
            Product = Environment.GetEnvironmentVariable("MIDASAPI_PRODUCT") ?? "civil",
            ModelPath = Environment.GetEnvironmentVariable("MIDASAPI_MODEL"),
            Log = Console.WriteLine,
        };
        for (var i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--key": options.MapiKey = args[i + 1]; break;
                case "--url": options.Url = args[i + 1]; break;
                case "--product": options.Product = args[i + 1]; break;
                case "--model": options.ModelPath = args[i + 1]; break;
                default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
            }
        }

        if (string.IsNullOrEmpty(options.MapiKey))
        {
            Console.Error.WriteLine("A MAPI key is needed: --key KEY or MIDASAPI_KEY.");
            return 2;
        }

        await using var server = await MidasApiServer.StartAsync(options);
        Console.WriteLine($"MIDAS NX API stand-in ({options.Product}) listening: base URL {server.BaseUrl}");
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
