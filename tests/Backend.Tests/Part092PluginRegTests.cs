/*
 * Tests the SyneLin.PluginReg program by running it from the test output folder as a child process
 * and capturing its exit code, standard output and standard error. Each test passes its own
 * temporary plugins folder with "-DIR:", and Dispose deletes that folder. Answers turns the
 * program's JSON array of key/value pairs into a comparable "KEY=VALUE" string.
 */
using System.Diagnostics;
using Newtonsoft.Json;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// 092: PluginReg started as the link installer starts it; its answers read as LinksVM (053) reads them.
/// </summary>
public class Part092PluginRegTests : IDisposable
{
    private readonly string _pluginsFolder = Directory.CreateTempSubdirectory("plugreg").FullName;

    public void Dispose() => Directory.Delete(_pluginsFolder, true);

    [Fact]
    public void Tekla_RegistersIntoTheDirFolder_AndAnswersLsApsDir()
    {
        // The installed Tekla link, where the setup tools look for it beside the program.
        string installed = Path.Combine(AppContext.BaseDirectory, "TeklaPlugin", "PrideZa.TeklaStructures.Plugin2026.exe");
        // The Tekla link file is placed in the folder beside the program, where the registrar
        // looks for it, and given known content.
        Directory.CreateDirectory(Path.GetDirectoryName(installed));
        File.WriteAllText(installed, "Tekla link 2026");
        string dir = "-DIR:" + _pluginsFolder;

        // Before registration, the query reports LS=0 for the version 2026.0.
        Assert.Equal("APS=1,LS=0,DIR=0", Answers(Run("-TEKLA", "-VER:2026.0", dir, "LS", "APS").Output));

        // A lower-case switch and a version without ".0" still register the link. Success prints
        // nothing to either stream.
        var (exitCode, output, error) = Run("-tekla", "-VER:2026", dir);
        Assert.Equal((0, "", ""), (exitCode, output, error));
        // The link is copied into a "PrideZa" subfolder of the plugins folder with its content
        // intact.
        Assert.Equal("Tekla link 2026", File.ReadAllText(Path.Combine(_pluginsFolder, "PrideZa", "PrideZa.TeklaStructures.Plugin2026.exe")));

        // After registration LS reads 1, and the query keys are accepted in lower case.
        Assert.Equal("APS=1,LS=1,DIR=0", Answers(Run("-TEKLA", "-VER:2026.0", dir, "ls", "aps").Output));
    }

    [Fact]
    public void AdvanceSteelRemove_WithoutVersion_UnregistersEveryRelease()
    {
        // Only the "Other.bundle" folder lacks the PrideZa Advance Steel prefix and is the one
        // expected to remain.
        foreach (string bundle in new[] { "PrideZa.AdvanceSteel2016.bundle", "PrideZa.AdvanceSteel2019B.bundle", "PrideZa.AdvanceSteel2027.bundle", "Other.bundle" })
        {
            Directory.CreateDirectory(Path.Combine(_pluginsFolder, bundle));
        }

        // Removal without "-VER:" covers every release found, whatever its year or suffix.
        var (exitCode, _, error) = Run("-AS_RM", "-DIR:" + _pluginsFolder);

        Assert.Equal((0, ""), (exitCode, error));
        Assert.Equal(new[] { "Other.bundle" }, Directory.GetDirectories(_pluginsFolder).Select(Path.GetFileName));
    }

    [Theory]
    [InlineData("-FOO", "Invalid argument")]
    [InlineData("-TEKLA", "The version of Tekla Structures is missing")]
    public void Failure_IsWrittenToStandardError_AndStillExitsZero(string app, string message)
    {
        // Errors still exit with 0 and print an empty answer array, so callers must read the
        // message on standard error.
        var (exitCode, output, error) = Run(app, "LS");

        Assert.Equal(0, exitCode);
        Assert.Equal("[]", output.Trim());
        Assert.Contains(message, error);
    }

    /// <summary>The answer pairs as LinksVM.CheckStatus parses them, e.g. "APS=1,LS=0,DIR=0".</summary>
    private static string Answers(string output)
    {
        // The JSON is taken from the first '[' to the last ']', so any text before or after it is
        // ignored.
        int start = output.IndexOf('[');
        string trimmed = output.Substring(start, output.LastIndexOf(']') - start + 1);
        return string.Join(",", JsonConvert.DeserializeObject<KeyValuePair<string, string>[]>(trimmed).Select(p => p.Key + "=" + p.Value));
    }

    private static (int ExitCode, string Output, string Error) Run(params string[] args)
    {
        var start = new ProcessStartInfo(Path.Combine(AppContext.BaseDirectory, "SyneLin.PluginReg"))
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        foreach (string arg in args)
        {
            start.ArgumentList.Add(arg);
        }

        using var process = Process.Start(start);
        // Standard error is read asynchronously while standard output is read to the end; reading
        // both streams one after the other could block if the child filled the unread pipe.
        Task<string> error = process.StandardError.ReadToEndAsync();
        string output = process.StandardOutput.ReadToEnd();
        // Waiting for exit before reading ExitCode ensures the value is available.
        process.WaitForExit();
        return (process.ExitCode, output, error.Result);
    }
}
