// Stands in for the Serilog.Enrichers.Span package (not served here): Enrich.WithSpan() adds the
// TraceId, SpanId and ParentId of the current System.Diagnostics.Activity to each log event.
using System.Diagnostics;
using Serilog.Core;
using Serilog.Events;

namespace Serilog.Enrichers.Span
{
	public class ActivityEnricher : ILogEventEnricher
	{
		public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
		{
			Activity activity = Activity.Current;
			if (activity == null)
			{
				return;
			}

			logEvent.AddPropertyIfAbsent(new LogEventProperty("TraceId", new ScalarValue(activity.GetTraceId())));
			logEvent.AddPropertyIfAbsent(new LogEventProperty("SpanId", new ScalarValue(activity.GetSpanId())));
			logEvent.AddPropertyIfAbsent(new LogEventProperty("ParentId", new ScalarValue(activity.GetParentId())));
		}
	}

	internal static class ActivityExtensions
	{
		// W3C ids come from TraceId/SpanId/ParentSpanId, hierarchical ids from RootId/Id/ParentId.
		public static string GetTraceId(this Activity activity) =>
			activity.IdFormat == ActivityIdFormat.W3C ? activity.TraceId.ToHexString() : activity.RootId;

		public static string GetSpanId(this Activity activity) =>
			activity.IdFormat == ActivityIdFormat.W3C ? activity.SpanId.ToHexString() : activity.Id;

		public static string GetParentId(this Activity activity) =>
			activity.IdFormat == ActivityIdFormat.W3C ? activity.ParentSpanId.ToHexString() : activity.ParentId;
	}
}
