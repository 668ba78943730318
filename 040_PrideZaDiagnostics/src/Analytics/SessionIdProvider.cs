using System;

namespace PrideZa.Analytics.Schema
{
	/// <summary>
	/// A session id is the session's start time in Unix seconds, as Google Analytics expects. The
	/// first read starts a session when none was created.
	/// </summary>
	public class SessionIdProvider : ISessionIdProvider
	{
		private readonly object sync = new object();

		private string sessionId;

		public string GetSessionId()
		{
			lock (sync)
			{
				if (sessionId == null)
				{
					CreateNewSession(DateTime.UtcNow);
				}

				return sessionId;
			}
		}

		public void CreateNewSession(DateTime utcNow)
		{
			lock (sync)
			{
				sessionId = new DateTimeOffset(DateTime.SpecifyKind(utcNow, DateTimeKind.Utc)).ToUnixTimeSeconds().ToString();
			}
		}
	}
}
