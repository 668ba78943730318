/*
 * Queues the link's reports, stage changes and questions as ProgressEvent items on one channel,
 * and StreamAsync drains that channel to a gRPC server stream. Because all watchers read the same
 * channel, each report reaches only one of them. A question blocks the link's calling thread on a
 * pending entry kept by id. Answer completes that entry, and so does the last watcher leaving,
 * which answers -1. Cancel and ResetCancellation set the flag the link polls through
 * GetCancellationFlag. Complete closes the channel, which ends every watcher's loop once the queue
 * is drained.
 */
using System.Collections.Concurrent;
using System.Globalization;
using System.Threading.Channels;
using Channel = System.Threading.Channels.Channel;
using Grpc.Core;
using PrideZa.BimApiLink.Hosting.Protocol;
using PrideZa.Plugin;

namespace PrideZa.BimApiLink.Hosting
{
	/// <summary>
	/// The progress the link reports, queued for the main application, which watches it on the link's
	/// service and cancels the running export or answers questions there.
	/// </summary>
	internal sealed class GrpcProgressMessaging : IProgressMessaging
	{
		/// <summary>
		/// Texts for the messages; a message missing here falls back to its enum name. The {0} in
		/// OnBimOperations is filled from the arguments SetStageLocalised takes.
		/// </summary>
		private static readonly Dictionary<LocalisedMessage, string> Texts = new Dictionary<LocalisedMessage, string>
		{
			[LocalisedMessage.ConvertFromContainer] = "Converting the model",
			[LocalisedMessage.FinishingJobInProgram] = "Finishing the job in the program",
			[LocalisedMessage.MemberInternalForcesData] = "Reading the internal forces of the members",
			[LocalisedMessage.OnBimOperations] = "Working in {0}",
			[LocalisedMessage.PluginError] = "The link failed",
			[LocalisedMessage.ProcessConnectionsInSubstructure] = "Processing the connections of the substructure",
			[LocalisedMessage.ProcessObjects] = "Processing the objects",
			[LocalisedMessage.ProcessObjectsInSubstructure] = "Processing the objects of the substructure",
			[LocalisedMessage.SkippingSteps] = "Skipping steps",
			[LocalisedMessage.SynchronizeItems] = "Synchronizing the items",
		};

		/// <summary>
		/// Unbounded, so writes succeed until Complete; after that, TryWrite returns false and the
		/// report is dropped.
		/// </summary>
		private readonly Channel<ProgressEvent> _events = System.Threading.Channels.Channel.CreateUnbounded<ProgressEvent>();
		/// <summary>
		/// Questions still waiting for an answer, each keyed by the id sent with it.
		/// </summary>
		private readonly ConcurrentDictionary<int, TaskCompletionSource<int>> _questions = new ConcurrentDictionary<int, TaskCompletionSource<int>>();
		/// <summary>
		/// Count of running StreamAsync calls.
		/// </summary>
		private int _watchers;
		private int _nextQuestion;
		private volatile bool _cancelled;

		public bool GetCancellationFlag() => _cancelled;

		public string GetLocalizedText(LocalisedMessage msg) => Texts.TryGetValue(msg, out string text) ? text : msg.ToString();

		public CultureInfo GetCurrentCulture() => CultureInfo.CurrentUICulture;

		public void SendMessageLocalised(MessageSeverity severity, LocalisedMessage msg, string suffix = "") =>
			SendMessage(severity, GetLocalizedText(msg) + suffix);

		public void SendMessage(MessageSeverity severity, string text) =>
			Post(new ProgressEvent { Kind = ProgressEvent.Types.Kind.Message, Severity = (int)severity, Text = text ?? string.Empty });

		/// <summary>Waits for the main application's answer; -1 when no main application watches.</summary>
		public int SendMessageInteractive(MessageSeverity severity, string text, string[] buttons)
		{
			// With no watcher nobody could answer, so the call returns -1 instead of blocking
			// forever.
			if (Volatile.Read(ref _watchers) == 0)
			{
				return -1;
			}

			// Ids are 1, 2, 3, … across the life of this instance.
			int id = Interlocked.Increment(ref _nextQuestion);
			// Continuations of the task run off the thread that calls Answer.
			var answer = new TaskCompletionSource<int>(TaskCreationOptions.RunContinuationsAsynchronously);
			_questions[id] = answer;
			var question = new ProgressEvent { Kind = ProgressEvent.Types.Kind.Question, Severity = (int)severity, Text = text ?? string.Empty, QuestionId = id };
			question.Buttons.AddRange(buttons ?? Array.Empty<string>());
			Post(question);
			// Blocks until Answer supplies the pressed button or the last watcher leaves with -1.
			return answer.Task.GetAwaiter().GetResult();
		}

		[Obsolete("CancelMessage method is obsolete. Links shouldn't be able control showing/hiding progress dialog. This functionality should be handled by the host application.")]
		public void CancelMessage() => SendMessage(MessageSeverity.Info, string.Empty);

		[Obsolete("InitProgressDialog method is obsolete. Links shouldn't be able control showing/hiding progress dialog. This functionality should be handled by the host application.")]
		public void InitProgressDialog() => SetStage(0, 0, string.Empty);

		public void SetStageLocalised(int stage, int stageMax, LocalisedMessage msg, params object[] args) =>
			SetStage(stage, stageMax, string.Format(CultureInfo.InvariantCulture, GetLocalizedText(msg), args ?? Array.Empty<object>()));

		public void SetStage(int stage, int stageMax, string name) =>
			Post(new ProgressEvent { Kind = ProgressEvent.Types.Kind.Stage, Stage = stage, StageMax = stageMax, Text = name ?? string.Empty });

		public void SetStageProgress(double percentage) =>
			Post(new ProgressEvent { Kind = ProgressEvent.Types.Kind.StageProgress, Percentage = percentage });

		internal void Cancel() => _cancelled = true;

		internal void ResetCancellation() => _cancelled = false;

		internal void Answer(int questionId, int button)
		{
			// TryRemove makes an unknown id, or a second answer to the same id, do nothing.
			if (_questions.TryRemove(questionId, out TaskCompletionSource<int> answer))
			{
				answer.TrySetResult(button);
			}
		}

		/// <summary>Sends the reports to one watcher until the link ends or the watcher leaves.</summary>
		internal async Task StreamAsync(IServerStreamWriter<ProgressEvent> stream, CancellationToken ct)
		{
			// Counted before reading, so questions posted from now on are not refused.
			Interlocked.Increment(ref _watchers);
			try
			{
				// The loop ends after Complete once the queue is empty; if ct fires, the
				// OperationCanceledException is caught below.
				await foreach (ProgressEvent report in _events.Reader.ReadAllAsync(ct))
				{
					await stream.WriteAsync(report);
				}
			}
			catch (OperationCanceledException)
			{
			}
			finally
			{
				// Only the last watcher to leave releases the waiting questions, answering each
				// with -1 so the link's blocked thread resumes.
				if (Interlocked.Decrement(ref _watchers) == 0)
				{
					foreach (int id in _questions.Keys)
					{
						Answer(id, -1);
					}
				}
			}
		}

		/// <summary>No more reports: watchers end their streams.</summary>
		internal void Complete() => _events.Writer.TryComplete();

		/// <summary>
		/// The result of TryWrite is ignored.
		/// </summary>
		private void Post(ProgressEvent report) => _events.Writer.TryWrite(report);
	}
}
