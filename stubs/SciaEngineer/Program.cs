// Stand-in for Scia Engineer as a plug-in host: opens the project of a JSON model, loads the plug-in
// assembly and calls its entry as Scia does when the user starts the link from its menu; it ends when
// the plug-in returns (the link ends with the Model Coordinator).
//
//   dotnet stubs/SciaEngineer/bin/Debug/net10.0/SciaEngineer.dll --plugin PATH/ZalbeTia.dll [--model PATH] [--mc MCID] [--select B1,B2]
//
// Or by setting: SCIAENGINEER_PLUGIN, SCIAENGINEER_MODEL (default models/scia-frame.json beside the program),
// SCIAENGINEER_MC. The selection defaults to the model file's.
using System.Reflection;
using System.Runtime.Loader;

namespace SciaEngineer;

public static class Program
{
    /// <summary>The class of the plug-in that Scia calls.</summary>
    public const string PluginEntry = "ZalbeTia.SciaPlugin";

    public static int Main(string[] args)
    {
        string plugin = Environment.GetEnvironmentVariable("SCIAENGINEER_PLUGIN");
        string modelPath = Environment.GetEnvironmentVariable("SCIAENGINEER_MODEL")
            ?? Path.Combine(AppContext.BaseDirectory, "models", "scia-frame.json");
        string mcId = Environment.GetEnvironmentVariable("SCIAENGINEER_MC");
        string select = null;
        for (var i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--plugin": plugin = args[i + 1]; break;
                case "--model": modelPath = args[i + 1]; break;
                case "--mc": mcId = args[i + 1]; break;
                case "--select": select = args[i + 1]; break;
                default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
            }
        }

        if (string.IsNullOrEmpty(plugin))
        {
            Console.Error.WriteLine("The plug-in to load is needed: --plugin PATH or SCIAENGINEER_PLUGIN.");
            return 2;
        }

        var model = SciaModel.Read(modelPath);
        if (select != null)
        {
            model.Selection = select.Split(',', StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        Assembly assembly = AssemblyLoadContext.Default.LoadFromAssemblyPath(Path.GetFullPath(plugin));
        Type entry = assembly.GetType(PluginEntry, throwOnError: true);
        object instance = Activator.CreateInstance(entry);
        Console.WriteLine($"Scia Engineer stand-in: project {modelPath}, starting {PluginEntry}");
        entry.GetMethod("Run").Invoke(instance, [new SciaApiHost(model, modelPath), modelPath, mcId]);
        Console.WriteLine("plug-in returned");
        return 0;
    }
}
