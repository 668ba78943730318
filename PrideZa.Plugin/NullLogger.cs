/*
 * Implements the link log with empty method bodies, so every message and exception passed in is
 * discarded.
 */
using System;

namespace PrideZa.Plugin
{
	/// <summary>A log that keeps nothing.</summary>
	public class NullLogger : IPluginLogger
	{
		public void LogDebug(string message, Exception ex = null)
		{
		}

		public void LogInformation(string message, Exception ex = null)
		{
		}

		public void LogWarning(string message, Exception ex = null)
		{
		}

		/// <summary>
		/// Errors are dropped too; the exception passed in is neither recorded nor rethrown.
		/// </summary>
		public void LogError(string message, Exception ex = null)
		{
		}
	}
}
