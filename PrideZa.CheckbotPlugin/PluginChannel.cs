using System.Text;
using System.Text.Json;
using PrideZa.CheckbotPlugin.Models;

namespace PrideZa.CheckbotPlugin;

/// <summary>
/// The channel between the plug-in host and a plug-in runner: the runner connects to the host's loopback
/// TCP port and both sides write PluginMessage objects as JSON, one per line. Writes may come from several
/// threads; reads from one.
/// </summary>
public sealed class PluginChannel : IDisposable
{
    private readonly StreamReader _reader;
    private readonly StreamWriter _writer;
    private readonly SemaphoreSlim _writeLock = new(1, 1);

    public PluginChannel(Stream stream)
    {
        _reader = new StreamReader(stream, new UTF8Encoding(false));
        _writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
    }

    /// <summary>The next message, or null once the other side has closed the connection.</summary>
    public async Task<PluginMessage> ReadAsync(CancellationToken cancellationToken = default)
    {
        string line = await _reader.ReadLineAsync(cancellationToken).ConfigureAwait(false);
        return line is null ? null : JsonSerializer.Deserialize<PluginMessage>(line);
    }

    public async Task WriteAsync(PluginMessage message)
    {
        await _writeLock.WaitAsync().ConfigureAwait(false);
        try
        {
            await _writer.WriteLineAsync(JsonSerializer.Serialize(message)).ConfigureAwait(false);
        }
        finally
        {
            _writeLock.Release();
        }
    }

    public void Dispose()
    {
        _writer.Dispose();
        _reader.Dispose();
    }
}
