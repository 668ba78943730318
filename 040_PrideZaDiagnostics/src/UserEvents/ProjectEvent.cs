/*
 * Base for project events: fixes the category to Project and forwards name, action, optional label
 * and value.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class ProjectEvent : IdeaUserEventImplementation
    {
        public ProjectEvent(string eventName, string eventAction, string eventLabel = null, int eventValue = 0) : base(EventCategories.Project, eventName, eventAction, eventLabel, eventValue)
        {
        }
    }
}
