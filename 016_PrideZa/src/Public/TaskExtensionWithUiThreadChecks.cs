using System;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Public
{
	/// <summary>
	/// Blocking waits for tasks that must not dead-lock a thread with a synchronization context (a UI
	/// thread, a host's single-thread context): such a thread waits on a pool thread, which awaits the task
	/// without the context.
	/// </summary>
	public static class TaskExtensionWithUiThreadChecks
	{
		public static void WaitForAwaiterResultOnNonUiThread(Task task)
		{
			ArgumentNullException.ThrowIfNull(task);
			if (SynchronizationContext.Current == null)
			{
				task.GetAwaiter().GetResult();
			}
			else
			{
				Task.Run(async () => await task.ConfigureAwait(false)).GetAwaiter().GetResult();
			}
		}

		public static T WaitForAwaiterResultOnNonUiThread<T>(Task<T> task)
		{
			ArgumentNullException.ThrowIfNull(task);
			return SynchronizationContext.Current == null
				? task.GetAwaiter().GetResult()
				: Task.Run(async () => await task.ConfigureAwait(false)).GetAwaiter().GetResult();
		}
	}
}
