using System;

namespace PrideZa.Analytics.Schema
{
	/// <summary>The analytics session the reported events belong to.</summary>
	public interface ISessionIdProvider
	{
		string GetSessionId();

		void CreateNewSession(DateTime utcNow);
	}
}
