/*
 * Runs the RamToIdeaPluginInstall helper as a child process from the test output directory and
 * checks its exit code, standard output and standard error. The constructor writes a small file
 * where the helper looks for the link application, and Run collects both streams before returning.
 * Valid options print a JSON array of key/value pairs. A failing option exits nonzero with empty
 * output and the exception text on standard error.
 */
using System.Diagnostics;
using Newtonsoft.Json;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// 077: the RAM link's setup helper started from its command line, on a machine without RAM (no registry).
/// </summary>
public class Part077RamInstallTests
{
    public Part077RamInstallTests()
    {
        // The RAM link application the shortcut starts, where the helper looks for it beside itself.
        string app = Path.Combine(AppContext.BaseDirectory, "Ram25ToIdea", "PrideZa.Ram25ToIdeaApp.exe");
        Directory.CreateDirectory(Path.GetDirectoryName(app));
        File.WriteAllText(app, "RAM link");
    }

    [Fact]
    public void ApsAndLs_PrintTheirPairsAsJson()
    {
        var (exitCode, output, _) = Run("aps", "LS");

        Assert.Equal(0, exitCode);
        // Option names come back upper-cased, in argument order, each with the value "0".
        Assert.Equal("""[{"Key":"APS","Value":"0"},{"Key":"LS","Value":"0"}]""", output);
        // LinksVM reads the same array.
        Assert.Equal(new[] { "APS", "LS" }, JsonConvert.DeserializeObject<KeyValuePair<string, string>[]>(output).Select(p => p.Key));
    }

    [Theory]
    [InlineData("-i", "InvalidOperationException: RAM 2025.0 software is not installed on computer")]
    [InlineData("x", "NotImplementedException: Not implemented command line option x")]
    public void Failure_EndsTheProgram_WithoutJson(string arg, string message)
    {
        var (exitCode, output, error) = Run("aps", arg);

        Assert.NotEqual(0, exitCode);
        Assert.Equal("", output);
        Assert.Contains(message, error);
    }

    private static (int ExitCode, string Output, string Error) Run(params string[] args)
    {
        var start = new ProcessStartInfo(Path.Combine(AppContext.BaseDirectory, "RamToIdeaPluginInstall"))
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        foreach (string arg in args)
        {
            // ArgumentList passes each argument as its own item, so no quoting is needed.
            start.ArgumentList.Add(arg);
        }

        using var process = Process.Start(start);
        // Error is read asynchronously while output is read synchronously, so a child filling one
        // pipe cannot stall while the other is being drained.
        Task<string> error = process.StandardError.ReadToEndAsync();
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        // error.Result is read after exit, once the error stream has ended.
        return (process.ExitCode, output, error.Result);
    }
}
