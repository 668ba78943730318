using System;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// A named logger from <see cref="IdeaDiagnostics.GetLogger"/>. Messages are Serilog message
	/// templates ("Loaded {Count} items"); the property values bind to the placeholders by position.
	/// Before diagnostics are initialized, messages are kept and written once they are.
	/// The exception overloads are generic so that a null second argument ("text", null) binds to
	/// the property values rather than being ambiguous.
	/// </summary>
	public interface IIdeaLogger
	{
		/// <summary>True when a trace message of this logger would be written.</summary>
		bool IsTraceEnabled { get; }

		void LogTrace(string structuredMessage, params object[] propertyValues);

		void LogTrace<TException>(string structuredMessage, TException exception, params object[] propertyValues) where TException : Exception;

		void LogDebug(string structuredMessage, params object[] propertyValues);

		void LogDebug<TException>(string structuredMessage, TException exception, params object[] propertyValues) where TException : Exception;

		void LogInformation(string structuredMessage, params object[] propertyValues);

		void LogInformation<TException>(string structuredMessage, TException exception, params object[] propertyValues) where TException : Exception;

		void LogWarning(string structuredMessage, params object[] propertyValues);

		void LogWarning<TException>(string structuredMessage, TException exception, params object[] propertyValues) where TException : Exception;

		void LogError(string structuredMessage, params object[] propertyValues);

		void LogError<TException>(string structuredMessage, TException exception, params object[] propertyValues) where TException : Exception;

		void LogCritical(string structuredMessage, params object[] propertyValues);

		void LogCritical<TException>(string structuredMessage, TException exception, params object[] propertyValues) where TException : Exception;

		/// <summary>A failure that the caller handles, logged at debug level.</summary>
		void LogFailDebug(string message, Exception exception);

		/// <summary>
		/// Logs the user event at information level and reports it to analytics. Without a message
		/// the event's category, name, action, label and value are logged.
		/// </summary>
		void LogEventInformation(IIdeaUserEvent userEvent, string structuredMessage = null, params object[] propertyValues);

		/// <summary>Adds a property to every message logged on this flow until disposed.</summary>
		IDisposable PushProperty(string name, object value);

		/// <summary>Sets the Operation shown in each log line on this flow until disposed.</summary>
		IDisposable PushOperation(string operationName);

		/// <summary>Times an operation; disposing it logs the elapsed time unless cancelled.</summary>
		IPerformanceTransaction StartPerformanceTransaction(string transactionSlug);
	}
}
