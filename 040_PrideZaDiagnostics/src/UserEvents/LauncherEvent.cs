/*
 * Forwards caller-chosen event name, action, optional label and value unchanged under the Launcher
 * category.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class LauncherEvent : IdeaUserEventImplementation
    {
        public LauncherEvent(string eventName, string eventAction, string eventLabel = null, int eventValue = 0) : base(EventCategories.Launcher, eventName, eventAction, eventLabel, eventValue)
        {
        }
    }
}
