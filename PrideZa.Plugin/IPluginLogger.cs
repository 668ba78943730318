using System;

namespace PrideZa.Plugin
{
	/// <summary>The log a BIM link writes to.</summary>
	public interface IPluginLogger
	{
		void LogDebug(string message, Exception ex = null);

		void LogInformation(string message, Exception ex = null);

		void LogWarning(string message, Exception ex = null);

		void LogError(string message, Exception ex = null);
	}
}
