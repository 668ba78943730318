using System;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// A timed operation, registered with diagnostics while it runs. Disposing it ends it and logs
	/// the elapsed time and mode tags, unless it was cancelled.
	/// </summary>
	public interface IPerformanceTransaction : IDisposable
	{
		Guid Id { get; }

		string TransactionSlug { get; }

		void AddModeTag(string modeTag);

		void Cancel();
	}
}
