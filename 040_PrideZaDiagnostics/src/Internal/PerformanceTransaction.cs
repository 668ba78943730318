using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Registered with diagnostics from start to end, and the current Activity meanwhile, so the
	/// lines logged inside carry its trace id. Ending it logs the slug, the elapsed milliseconds and
	/// the mode tags through the logger that started it; a cancelled one is only noted at debug level.
	/// </summary>
	internal sealed class PerformanceTransaction : IPerformanceTransaction
	{
		private readonly IdeaDiagnosticsImplementation implementation;

		private readonly IIdeaLogger logger;

		private readonly Stopwatch stopwatch = Stopwatch.StartNew();

		private readonly List<string> modeTags = new List<string>();

		private readonly Activity activity;

		private bool cancelled;

		private bool ended;

		public PerformanceTransaction(IdeaDiagnosticsImplementation implementation, IIdeaLogger logger, string transactionSlug)
		{
			this.implementation = implementation;
			this.logger = logger;
			TransactionSlug = transactionSlug;
			activity = new Activity(transactionSlug).Start();
			implementation.RegisterActivePerformanceTransaction(this);
		}

		public Guid Id { get; } = Guid.NewGuid();

		public string TransactionSlug { get; }

		public void AddModeTag(string modeTag)
		{
			lock (modeTags)
			{
				if (!modeTags.Contains(modeTag))
				{
					modeTags.Add(modeTag);
				}
			}
		}

		public void Cancel()
		{
			cancelled = true;
		}

		public void Dispose()
		{
			if (ended)
			{
				return;
			}

			ended = true;
			stopwatch.Stop();
			implementation.UnregisterActivePerformanceTransaction(this);
			if (cancelled)
			{
				logger.LogDebug("Performance transaction {TransactionSlug} cancelled after {ElapsedMs} ms", TransactionSlug, stopwatch.ElapsedMilliseconds);
			}
			else
			{
				string tags;
				lock (modeTags)
				{
					tags = string.Join(",", modeTags);
				}

				logger.LogInformation("Performance transaction {TransactionSlug} finished in {ElapsedMs} ms, modes [{ModeTags}]", TransactionSlug, stopwatch.ElapsedMilliseconds, tags);
			}

			activity.Stop();
		}
	}
}
