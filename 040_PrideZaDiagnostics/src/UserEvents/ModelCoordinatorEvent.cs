/*
 * Forwards a caller-chosen name, action, optional label and value to the base event under the
 * ModelCoordinator category.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class ModelCoordinatorEvent : IdeaUserEventImplementation
    {
        public ModelCoordinatorEvent(string eventName, string eventAction, string eventLabel = null, int eventValue = 0) : base(EventCategories.ModelCoordinator, eventName, eventAction, eventLabel, eventValue)
        {
        }
    }
}
