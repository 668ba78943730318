using System;
using System.Diagnostics;

namespace PrideZa.Diagnostics.Core
{
	/// <summary>
	/// Marks an interface of structured log events: each method is one event, its level given by
	/// <see cref="IdeaLogAttribute"/>. The implementations write the events through loggers from
	/// <see cref="IdeaDiagnostics.GetLogger"/>.
	/// </summary>
	public interface IIdeaStructuredLogger
	{
		/// <summary>
		/// Starts an activity named <paramref name="activityName"/>: the lines logged on this flow
		/// carry its trace and span ids until it is disposed. With <paramref name="forceSampling"/>
		/// it is marked recorded whatever sampling decides.
		/// </summary>
		IDisposable StartActivity(string activityName, bool forceSampling = false)
		{
			Activity activity = new Activity(activityName);
			if (forceSampling)
			{
				activity.ActivityTraceFlags |= ActivityTraceFlags.Recorded;
				activity.IsAllDataRequested = true;
			}

			return activity.Start();
		}
	}
}
