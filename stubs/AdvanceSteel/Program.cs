// Stand-in for Advance Steel run from the command line: opens a drawing, loads a plug-in, runs one of
// its commands on the selection and prints what the command writes.
//
//   dotnet stubs/AdvanceSteel/bin/Debug/net10.0/AdvanceSteel.dll --plugin PATH.dll --command NAME [--model PATH] [--select H1,H2]
//
// The model defaults to models/advancesteel-frame.json beside the program; the selection to the model's.
using Autodesk.AdvanceSteel;

namespace AdvanceSteelStandIn;

public static class Program
{
    public static int Main(string[] args)
    {
        string plugin = null, command = null, select = null;
        string model = Path.Combine(AppContext.BaseDirectory, "models", "advancesteel-frame.json");
        for (var i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--plugin": plugin = args[i + 1]; break;
                case "--command": command = args[i + 1]; break;
                case "--model": model = args[i + 1]; break;
                case "--select": select = args[i + 1]; break;
                default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
            }
        }

        if (plugin == null || command == null)
        {
            Console.Error.WriteLine("A plug-in and a command are needed: --plugin PATH --command NAME.");
            return 2;
        }

        using var host = AdvanceSteelHost.Open(model);
        if (select != null)
        {
            host.Select(select.Split(',', StringSplitOptions.RemoveEmptyEntries));
        }

        host.Load(plugin);
        host.Run(command);
        return 0;
    }
}
