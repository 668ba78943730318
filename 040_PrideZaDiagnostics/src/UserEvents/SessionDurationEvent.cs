/*
 * LogStatus offers settable status strings Ongoing and Last; SessionDurationEvent uses the status
 * as the action of an Application event whose value is running time truncated to whole seconds,
 * e.g. 90.7 s gives 90.
 */
using System;
namespace PrideZa.Diagnostics.UserEvents
{
    public static class LogStatus
    {
        public static string Ongoing { get; set; } = nameof(Ongoing);
        public static string Last { get; set; } = nameof(Last);
    }

    public class SessionDurationEvent : IdeaUserEventImplementation
    {
        public SessionDurationEvent(TimeSpan runningTime, string status) : base(
            EventCategories.Application,
            "session_elapsed_time",
            status,
            eventValue: (int)runningTime.TotalSeconds)
        {
        }
    }
}
