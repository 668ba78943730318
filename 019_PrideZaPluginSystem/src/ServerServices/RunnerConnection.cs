using System.Collections.Concurrent;
using PrideZa.CheckbotPlugin;
using PrideZa.CheckbotPlugin.Models;

namespace PrideZa.PluginSystem.ServerServices;

/// <summary>
/// The host's end of one runner's connection, subscribed as the observer of that runner's session.
/// </summary>
internal sealed class RunnerConnection : IServerEventObserver
{
    private readonly PluginChannel _channel;
    private readonly TimeSpan _responseTimeout;
    private readonly ConcurrentDictionary<long, TaskCompletionSource<bool>> _answers = new();
    private long _lastId;

    public RunnerConnection(PluginChannel channel, TimeSpan responseTimeout)
    {
        _channel = channel;
        _responseTimeout = responseTimeout;
    }

    public async Task OnNext(Event evt)
    {
        long id = Interlocked.Increment(ref _lastId);
        var answer = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        _answers[id] = answer;
        try
        {
            await _channel.WriteAsync(new PluginMessage { Kind = PluginMessageKind.Event, Id = id, Event = evt }).ConfigureAwait(false);
            // WaitAsync throws TimeoutException when the plug-in does not answer in time.
            if (!await answer.Task.WaitAsync(_responseTimeout).ConfigureAwait(false))
            {
                throw new InvalidOperationException($"Plugin refused {evt.GetType().Name}");
            }
        }
        finally
        {
            _answers.TryRemove(id, out _);
        }
    }

    public void Answer(long id, bool took)
    {
        if (_answers.TryGetValue(id, out var answer))
        {
            answer.TrySetResult(took);
        }
    }

    /// <summary>Fails the events still waiting for an answer.</summary>
    public void Close()
    {
        _channel.Dispose();
        foreach (var answer in _answers.Values)
        {
            answer.TrySetException(new IOException("Plugin connection closed"));
        }
    }
}
