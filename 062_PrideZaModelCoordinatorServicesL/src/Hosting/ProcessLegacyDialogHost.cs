using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace PrideZa.ModelCoordinator.Services.Legacy.Wpf.Hosting;

/// <summary>
/// Shows a legacy dialog in the dialog host program (004): writes the request to a file, starts the
/// host with <c>--request</c>, <c>--response</c>, <c>--caller-process</c> (this process, so the host
/// goes when the caller does) and, when given, <c>--owner</c> and <c>--sentry-dsn</c>, waits for it,
/// and reads its response. Exit codes of the host: 0 answered, 1 failed, 2 bad arguments, 3 caller gone.
/// </summary>
public sealed class ProcessLegacyDialogHost : ILegacyDialogHost
{
    private readonly string _hostPath;
    private readonly Func<IntPtr>? _ownerWindow;
    private readonly string? _sentryDsn;

    /// <param name="hostPath">The host executable.</param>
    /// <param name="ownerWindow">The caller's window the dialog is to stay above; none centres it on the screen.</param>
    /// <param name="sentryDsn">Passed on to the host's diagnostics.</param>
    public ProcessLegacyDialogHost(string hostPath, Func<IntPtr>? ownerWindow = null, string? sentryDsn = null)
    {
        _hostPath = hostPath;
        _ownerWindow = ownerWindow;
        _sentryDsn = sentryDsn;
    }

    public TResult? Show<TInput, TResult>(string dialogId, TInput input) where TResult : class
    {
        string folder = Path.Combine(Path.GetTempPath(), "legacy-dialog-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        try
        {
            string requestPath = Path.Combine(folder, "request.json");
            string responsePath = Path.Combine(folder, "response.json");
            LegacyDialogProtocol.Write(requestPath, new LegacyDialogRequest(
                dialogId,
                LegacyDialogProtocol.ToPayload(input),
                CultureInfo.CurrentCulture.Name,
                CultureInfo.CurrentUICulture.Name));

            int exitCode = RunHost(requestPath, responsePath);
            if (!File.Exists(responsePath))
            {
                throw new LegacyDialogHostException($"The legacy dialog host ended with exit code {exitCode} and gave no response to '{dialogId}'.");
            }

            LegacyDialogResponse response = LegacyDialogProtocol.Read<LegacyDialogResponse>(responsePath);
            return response.Outcome switch
            {
                LegacyDialogOutcome.Confirmed when response.Payload is { } payload => LegacyDialogProtocol.FromPayload<TResult>(payload),
                LegacyDialogOutcome.Failed => throw new LegacyDialogHostException($"The legacy dialog '{dialogId}' failed: {response.Error}"),
                _ => null,
            };
        }
        finally
        {
            Directory.Delete(folder, recursive: true);
        }
    }

    private int RunHost(string requestPath, string responsePath)
    {
        var start = new ProcessStartInfo(_hostPath) { UseShellExecute = false };
        start.ArgumentList.Add("--request");
        start.ArgumentList.Add(requestPath);
        start.ArgumentList.Add("--response");
        start.ArgumentList.Add(responsePath);
        start.ArgumentList.Add("--caller-process");
        start.ArgumentList.Add(Environment.ProcessId.ToString(CultureInfo.InvariantCulture));
        IntPtr owner = _ownerWindow?.Invoke() ?? IntPtr.Zero;
        if (owner != IntPtr.Zero)
        {
            start.ArgumentList.Add("--owner");
            start.ArgumentList.Add(owner.ToInt64().ToString(CultureInfo.InvariantCulture));
        }

        if (!string.IsNullOrEmpty(_sentryDsn))
        {
            start.ArgumentList.Add("--sentry-dsn");
            start.ArgumentList.Add(_sentryDsn);
        }

        try
        {
            using Process process = Process.Start(start) ?? throw new LegacyDialogHostException($"'{_hostPath}' did not start.");
            process.WaitForExit();
            return process.ExitCode;
        }
        catch (Win32Exception ex)
        {
            throw new LegacyDialogHostException($"'{_hostPath}' could not be started.", ex);
        }
    }
}
