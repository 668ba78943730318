using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Grpc.Core;
using PrideZa.BimLinkHub.Contracts;
using PrideZa.Plugin;

namespace PrideZa.BimLinkHub.LinkClient
{
    /// <summary>
    /// The progress of an export, relayed to the HUB on the stream of the model request that runs
    /// it. The export reports through <see cref="IProgressMessaging"/>; between
    /// <see cref="BeginScope"/> and <see cref="EndScopeAsync"/> each report goes out as a
    /// <see cref="ProgressMessage"/>, in order. Outside a scope there is no request to report to,
    /// and reports are dropped.
    /// </summary>
    public sealed class HubProgressRelay : IProgressMessaging
    {
        private readonly object _gate = new object();
        private Scope _scope;

        /// <summary>
        /// Starts relaying to the given stream. A gRPC stream takes one write at a time, so the
        /// reports queue up and one writer sends them; the export never waits for the network.
        /// </summary>
        internal void BeginScope(IServerStreamWriter<GetModelResp> stream, CancellationToken ct)
        {
            lock (_gate)
            {
                _scope = new Scope(stream, ct);
            }
        } // end function BeginScope

        /// <summary>
        /// Stops relaying, once every report queued so far has gone out, so the caller can write to
        /// the stream itself afterwards.
        /// </summary>
        internal async Task EndScopeAsync()
        {
            Scope scope;
            lock (_gate)
            {
                scope = _scope;
                _scope = null;
            }

            if (scope != null)
            {
                await scope.CompleteAsync();
            }
        } // end function EndScopeAsync

        /// <summary>True once the HUB has cancelled the request the export runs for.</summary>
        public bool GetCancellationFlag()
        {
            lock (_gate)
            {
                return _scope?.Cancellation.IsCancellationRequested ?? false;
            }
        } // end function GetCancellationFlag

        /// <summary>
        /// The link holds no translations: the HUB shows localised texts by their key, and this is
        /// the key.
        /// </summary>
        public string GetLocalizedText(LocalisedMessage msg) => msg.ToString();

        public CultureInfo GetCurrentCulture() => CultureInfo.CurrentUICulture;

        public void SendMessageLocalised(MessageSeverity severity, LocalisedMessage msg, string suffix = "")
        {
            var message = new ProgressMessage { Severity = (int)severity, LocalisedKey = msg.ToString() };
            if (!string.IsNullOrEmpty(suffix))
            {
                message.Args.Add(suffix);
            }

            Send(message);
        } // end function SendMessageLocalised

        public void SendMessage(MessageSeverity severity, string text)
        {
            Send(new ProgressMessage { Severity = (int)severity, Text = text ?? string.Empty });
        } // end function SendMessage

        /// <summary>
        /// The stream to the HUB carries nothing back, so the message goes out as a plain one and
        /// the first button is taken as the answer.
        /// </summary>
        public int SendMessageInteractive(MessageSeverity severity, string text, string[] buttons)
        {
            SendMessage(severity, text);
            return 0;
        } // end function SendMessageInteractive

        /// <summary>The HUB shows and hides its progress itself; nothing is sent.</summary>
        [Obsolete("CancelMessage method is obsolete. Links shouldn't be able control showing/hiding progress dialog. This functionality should be handled by the host application.")]
        public void CancelMessage()
        {
        } // end function CancelMessage

        /// <summary>The HUB shows and hides its progress itself; nothing is sent.</summary>
        [Obsolete("InitProgressDialog method is obsolete. Links shouldn't be able control showing/hiding progress dialog. This functionality should be handled by the host application.")]
        public void InitProgressDialog()
        {
        } // end function InitProgressDialog

        /// <summary>A stage with no maximum (0) has no known steps and shows as indeterminate.</summary>
        public void SetStageLocalised(int stage, int stageMax, LocalisedMessage msg, params object[] args)
        {
            var message = new ProgressMessage
            {
                Stage = stage,
                StageMax = stageMax,
                LocalisedKey = msg.ToString(),
                Indeterminate = stageMax <= 0,
            };
            if (args != null)
            {
                message.Args.AddRange(args.Select(arg => Convert.ToString(arg, CultureInfo.InvariantCulture) ?? string.Empty));
            }

            Send(message);
        } // end function SetStageLocalised

        public void SetStage(int stage, int stageMax, string name)
        {
            Send(new ProgressMessage { Stage = stage, StageMax = stageMax, Text = name ?? string.Empty, Indeterminate = stageMax <= 0 });
        } // end function SetStage

        public void SetStageProgress(double percentage)
        {
            Send(new ProgressMessage { Percentage = percentage });
        } // end function SetStageProgress

        private void Send(ProgressMessage message)
        {
            lock (_gate)
            {
                _scope?.Post(message);
            }
        } // end function Send

        /// <summary>One request's stream and the writer that empties the queue into it.</summary>
        private sealed class Scope
        {
            private readonly Channel<ProgressMessage> _queue = System.Threading.Channels.Channel.CreateUnbounded<ProgressMessage>(new UnboundedChannelOptions { SingleReader = true });
            private readonly Task _writer;

            public Scope(IServerStreamWriter<GetModelResp> stream, CancellationToken ct)
            {
                Cancellation = ct;
                _writer = WriteAsync(stream);
            }

            public CancellationToken Cancellation { get; }

            public void Post(ProgressMessage message) => _queue.Writer.TryWrite(message);

            public Task CompleteAsync()
            {
                _queue.Writer.TryComplete();
                return _writer;
            }

            private async Task WriteAsync(IServerStreamWriter<GetModelResp> stream)
            {
                try
                {
                    while (await _queue.Reader.WaitToReadAsync().ConfigureAwait(false))
                    {
                        while (_queue.Reader.TryRead(out var message))
                        {
                            await stream.WriteAsync(new GetModelResp { Progress = message }).ConfigureAwait(false);
                        }
                    }
                }
                catch (Exception) when (Cancellation.IsCancellationRequested)
                {
                    // The request is gone; the reports have no reader left. The export notices the
                    // cancellation through GetCancellationFlag.
                }
            }
        }
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
