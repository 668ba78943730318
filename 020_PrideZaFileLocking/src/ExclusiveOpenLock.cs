using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace PrideZa.FileLocking
{
	/// <summary>
	/// Holds a file opened without any sharing, so no other handle can open the same file while
	/// the lock is held. The lock is released when the instance is disposed, or automatically by
	/// the operating system if the process dies.
	/// </summary>
	public sealed class ExclusiveOpenLock : IDisposable
	{
		private static readonly TimeSpan RetryDelay = TimeSpan.FromMilliseconds(25);

		private readonly FileStream stream;

		/// <summary>
		/// Takes ownership of the stream; disposing the lock closes it and releases the file.
		/// </summary>
		private ExclusiveOpenLock(FileStream stream)
		{
			this.stream = stream;
		}

		/// <summary>
		/// Tries to acquire an exclusive lock on the given file, waiting at most <paramref name="timeout"/>.
		/// </summary>
		/// <param name="path">The full path of the file to lock.</param>
		/// <param name="timeout">The maximum time to wait for the lock before giving up.</param>
		/// <param name="cancellationToken">Cancels the wait for the lock.</param>
		/// <param name="lastFailure">
		/// The most recent <see cref="IOException"/> describing why the lock could not be taken, or
		/// <c>null</c> when the lock was acquired.
		/// </param>
		/// <returns>The acquired lock, or <c>null</c> when the timeout elapsed first.</returns>
		public static ExclusiveOpenLock TryAcquire(string path, TimeSpan timeout, CancellationToken cancellationToken, out IOException lastFailure)
		{
			lastFailure = null;

			var sw = Stopwatch.StartNew();

			while (true)
			{
				// Checked before every attempt, so a cancelled token throws even when the file is
				// free.
				cancellationToken.ThrowIfCancellationRequested();

				FileStream stream;
				try
				{
					// FileShare.None is what makes this exclusive: while the stream is open, no
					// other handle can open the file in any mode.
					stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
				}
				catch (IOException ex) when (IsHeldElsewhere(ex))
				{
					// The file is held by another handle; wait and retry for the remainder of the timeout.
					TimeSpan remaining = timeout - sw.Elapsed;

					// A zero or negative timeout still makes one attempt. lastFailure is set only
					// here; errors that are not retried propagate to the caller.
					if (remaining <= TimeSpan.Zero)
					{
						lastFailure = ex;
						return null;
					}

					// Sleeps at most the remaining time so the timeout is not overshot;
					// cancellation wakes the wait early and the check at the top of the loop then
					// throws.
					cancellationToken.WaitHandle.WaitOne(remaining < RetryDelay ? remaining : RetryDelay);
					continue;
				}

				return new ExclusiveOpenLock(stream);
			}
		}

		public void Dispose()
		{
			stream.Dispose();
		}

		// A missing file or directory will never succeed and must not cost the full timeout.
		// On Windows only sharing and lock violations are retried; elsewhere any other I/O error is.
		private static bool IsHeldElsewhere(IOException ex)
		{
			if (ex is FileNotFoundException || ex is DirectoryNotFoundException)
				return false;

			return !RuntimeInformation.IsOSPlatform(OSPlatform.Windows) || FileContention.IsHeldByAnotherHandle(ex);
		}
	}
}
