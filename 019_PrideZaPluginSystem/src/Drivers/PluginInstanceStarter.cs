/*
 * Launches a plug-in program with its arguments passed through ArgumentSanitizer and wraps the
 * process in an instance. The instance's Exited task starts at construction, so the exit is
 * observed from the beginning. Terminate marks the instance before killing it, so the exit info
 * reports the kill.
 */
using System.Diagnostics;

namespace PrideZa.PluginSystem.Drivers;

/// <summary>
/// Starts a plug-in process and watches it.
/// </summary>
internal static class PluginInstanceStarter
{
    public static IPluginInstance Start(PluginProcessStartInfo startInfo)
    {
        // The working directory is the program's own folder, so relative paths in the plug-in
        // start there.
        var processStartInfo = new ProcessStartInfo
        {
            // Off Windows a program built as X.exe is the native launcher X.
            FileName = OperatingSystem.IsWindows() ? startInfo.Path : System.IO.Path.ChangeExtension(startInfo.Path, null),
            Arguments = string.Join(" ", ArgumentSanitizer.Sanitize(startInfo.GetArguments())),
            UseShellExecute = false,
            WorkingDirectory = System.IO.Path.GetDirectoryName(startInfo.Path),
        };

        // Process.Start can return null; that case throws instead of wrapping.
        return new ProcessPluginInstance(Process.Start(processStartInfo)
            ?? throw new InvalidOperationException($"Plugin process {startInfo.Path} did not start"));
    }

    private sealed class ProcessPluginInstance : IPluginInstance
    {
        private readonly Process _process;
        private volatile bool _terminated;

        public ProcessPluginInstance(Process process)
        {
            _process = process;
            Exited = WaitForExit();
        }

        public Task<PluginExitInfo> Exited { get; }

        public bool IsRunning() => !_process.HasExited;

        public async Task Terminate()
        {
            // Set before the kill, so the exit info built after the process ends carries
            // Terminated = true.
            _terminated = true;
            if (!_process.HasExited)
            {
                _process.Kill(entireProcessTree: true);
            }

            await Exited.ConfigureAwait(false);
        }

        private async Task<PluginExitInfo> WaitForExit()
        {
            await _process.WaitForExitAsync().ConfigureAwait(false);
            return new PluginExitInfo(_process.ExitCode, _terminated);
        }
    }
}
