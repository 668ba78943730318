using System.Diagnostics;
using System.Globalization;
using PrideZa.Plugin;

namespace PrideZa.ZennefenGrpcLink
{
    /// <summary>
    /// Forwards plugin progress messages through a fixed interval. Flooding the pipe with one message
    /// per member call slows a large incremental import considerably;
    /// the latest message is delivered when the interval elapses.
    /// </summary>
    internal sealed class CoalescedProgressMessaging : IProgressMessaging
    {
        /// <summary>
        /// Minimum gap between delivered throttled updates, in milliseconds.
        /// </summary>
        internal const long IntervalMs = 100;

        private readonly object _lock = new();
        private readonly IProgressMessaging _inner;
        private readonly Func<long> _nowMs;
        /// <summary>
        /// Deferred sends in arrival order, holding at most one per category.
        /// </summary>
        private readonly List<(Kind Kind, Action Send)> _held = [];
        /// <summary>
        /// The first update is never held.
        /// </summary>
        private bool _sentAny;
        private long _lastSentMs;
        private System.Threading.Timer? _timer;

        /// <summary>The update category: the latest message of each category is delivered at most once per interval.</summary>
        private enum Kind { Stage, Message, Progress }

        public CoalescedProgressMessaging(IProgressMessaging inner)
            : this(inner, Stopwatch.StartNew())
        {
        }

        /// <summary>
        /// The stopwatch starts here, so times are measured from construction.
        /// </summary>
        private CoalescedProgressMessaging(IProgressMessaging inner, Stopwatch stopwatch)
            : this(inner, () => stopwatch.ElapsedMilliseconds)
        {
        }

        /// <summary>The clock is injected so the throttling can be tested deterministically.</summary>
        internal CoalescedProgressMessaging(IProgressMessaging inner, Func<long> nowMs)
        {
            _inner = inner;
            _nowMs = nowMs;
        }

        /// <inheritdoc/>
        public bool GetCancellationFlag() => _inner.GetCancellationFlag();

        /// <inheritdoc/>
        public string GetLocalizedText(LocalisedMessage msg) => _inner.GetLocalizedText(msg);

        /// <inheritdoc/>
        public CultureInfo GetCurrentCulture() => _inner.GetCurrentCulture();

        /// <inheritdoc/>
        public void SendMessageLocalised(MessageSeverity severity, LocalisedMessage msg, string suffix = "")
            => Update(severity != MessageSeverity.Info ? null : Kind.Message, () => _inner.SendMessageLocalised(severity, msg, suffix));

        /// <inheritdoc/>
        public void SendMessage(MessageSeverity severity, string text)
            => Update(severity != MessageSeverity.Info ? null : Kind.Message, () => _inner.SendMessage(severity, text));

        /// <inheritdoc/>
        public int SendMessageInteractive(MessageSeverity severity, string text, string[] buttons)
        {
            lock (_lock)
            {
                // Held updates go out first so they come before the interactive message. The lock
                // stays held while the call waits for its answer.
                SendHeld();
                return _inner.SendMessageInteractive(severity, text, buttons);
            }
        }

        /// <inheritdoc/>
        [Obsolete("CancelMessage method is obsolete. Links shouldn't be able control showing/hiding progress dialog. This functionality should be handled by the host application.")]
        public void CancelMessage() => Update(null, _inner.CancelMessage);

        /// <inheritdoc/>
        [Obsolete("InitProgressDialog method is obsolete. Links shouldn't be able control showing/hiding progress dialog. This functionality should be handled by the host application.")]
        public void InitProgressDialog() => Update(null, _inner.InitProgressDialog);

        /// <inheritdoc/>
        public void SetStageLocalised(int stage, int stageMax, LocalisedMessage msg, params object[] args)
            => Update(HasSteps(stage, stageMax) ? Kind.Stage : null, () => _inner.SetStageLocalised(stage, stageMax, msg, args));

        /// <inheritdoc/>
        public void SetStage(int stage, int stageMax, string name)
            => Update(HasSteps(stage, stageMax) ? Kind.Stage : null, () => _inner.SetStage(stage, stageMax, name));

        /// <inheritdoc/>
        public void SetStageProgress(double percentage)
            => Update(Kind.Progress, () => _inner.SetStageProgress(percentage));

        /// <summary>
        /// A stage with a zero or negative step or maximum is never throttled.
        /// </summary>
        private static bool HasSteps(int stage, int stageMax) => stage > 0 && stageMax > 0;

        private void Update(Kind? kind, Action send)
        {
            lock (_lock)
            {
                long now = _nowMs();
                if (kind is not null)
                {
                    Kind updated = kind.Value;
                    // A stage update supersedes anything held; any other update supersedes
                    // the held update of the same category.
                    _held.RemoveAll(held => updated == Kind.Stage || held.Kind == updated);
                    // A held update is delivered by a later call or by a timer once the interval elapses.
                    if (_sentAny && now - _lastSentMs < IntervalMs)
                    {
                        _held.Add((updated, send));
                        _timer ??= new System.Threading.Timer(_ => SendHeldOnTimer());
                        _timer.Change(IntervalMs - (now - _lastSentMs), Timeout.Infinite);
                        return;
                    }
                }
                // Flushing held updates before this one keeps their order.
                SendHeld();
                send();
                _sentAny = true;
                // Any delivered update restarts the interval, including unthrottled ones.
                _lastSentMs = now;
            }
        }

        private void SendHeldOnTimer()
        {
            lock (_lock)
            {
                if (_held.Count == 0)
                {
                    return;
                }
                long now = _nowMs();
                if (now - _lastSentMs < IntervalMs)
                {
                    _timer!.Change(IntervalMs - (now - _lastSentMs), Timeout.Infinite);
                    return;
                }
                SendHeld();
                _lastSentMs = now;
            }
        }

        /// <summary>
        /// Callers must hold _lock.
        /// </summary>
        private void SendHeld()
        {
            foreach (var held in _held)
            {
                held.Send();
            }
            _held.Clear();
        }
    }
}
