/*
 * Records a fixed Project event for a recent project opened from the launcher, taking no caller
 * data.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class RecentProjectOpenedEvent : IdeaUserEventImplementation
    {
        public RecentProjectOpenedEvent() : base(
            EventCategories.Project,
            "recent_project_opened_from_launcher",
            "recent project opened from lancher")
        {
        }
    }
}
