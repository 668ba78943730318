using System.Collections.Generic;

namespace PrideZa.Diagnostics
{
	/// <summary>Reports user events to Google Analytics with the identity and dimensions set on it.</summary>
	public interface IIdeaGoogleAnalyticsReporter
	{
		string ApplicationName { get; set; }

		string ApplicationId { get; set; }

		string ApplicationVersion { get; set; }

		string EndPointUri { get; set; }

		string MeasurementId { get; set; }

		string ClientId { get; set; }

		string SessionId { get; set; }

		string UserId { get; set; }

		string UserLanguage { get; set; }

		string UserAgent { get; set; }

		/// <summary>Custom dimensions by slot number.</summary>
		Dictionary<int, string> CustomDimensions { get; set; }

		void ReportEvent(IIdeaUserEvent userEvent);

		/// <summary>Delivers the events reported so far.</summary>
		void Flush();
	}
}
