// Stands in for the Google Analytics sender (the sGTM "collect" end point): events are turned into
// the measurement-protocol request bodies the sender would post to EndPointUri, but nothing is
// sent: Flush moves the queued bodies to Flushed, in this process only.
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace PrideZa.Diagnostics.Internal
{
	public class LocalGoogleAnalyticsReporter : IIdeaGoogleAnalyticsReporter
	{
		private readonly object sync = new object();

		private readonly List<string> pending = new List<string>();

		private readonly List<string> flushed = new List<string>();

		public string ApplicationName { get; set; }

		public string ApplicationId { get; set; }

		public string ApplicationVersion { get; set; }

		public string EndPointUri { get; set; }

		public string MeasurementId { get; set; }

		public string ClientId { get; set; }

		public string SessionId { get; set; }

		public string UserId { get; set; }

		public string UserLanguage { get; set; }

		public string UserAgent { get; set; }

		public Dictionary<int, string> CustomDimensions { get; set; } = new Dictionary<int, string>();

		/// <summary>Request bodies reported and not flushed yet.</summary>
		public IReadOnlyList<string> Pending
		{
			get
			{
				lock (sync)
				{
					return pending.ToArray();
				}
			}
		}

		/// <summary>Request bodies that Flush has handed on.</summary>
		public IReadOnlyList<string> Flushed
		{
			get
			{
				lock (sync)
				{
					return flushed.ToArray();
				}
			}
		}

		public void ReportEvent(IIdeaUserEvent userEvent)
		{
			JsonObject parameters = new JsonObject
			{
				["event_category"] = userEvent.EventCategory.ToString(),
				["event_action"] = userEvent.EventAction,
				["value"] = userEvent.EventValue,
				["app_name"] = ApplicationName,
				["app_id"] = ApplicationId,
				["app_version"] = ApplicationVersion,
				["language"] = UserLanguage,
				["session_id"] = SessionId
			};
			if (userEvent.EventLabel != null)
			{
				parameters["event_label"] = userEvent.EventLabel;
			}

			foreach (KeyValuePair<int, string> dimension in CustomDimensions ?? new Dictionary<int, string>())
			{
				parameters["cd" + dimension.Key] = dimension.Value;
			}

			JsonObject body = new JsonObject
			{
				["measurement_id"] = MeasurementId,
				["client_id"] = ClientId,
				["events"] = new JsonArray(new JsonObject { ["name"] = userEvent.EventName, ["params"] = parameters })
			};
			if (UserId != null)
			{
				body["user_id"] = UserId;
			}

			string json = body.ToJsonString(new JsonSerializerOptions { WriteIndented = false });
			lock (sync)
			{
				pending.Add(json);
			}
		}

		public void Flush()
		{
			lock (sync)
			{
				flushed.AddRange(pending);
				pending.Clear();
			}
		}
	}
}
