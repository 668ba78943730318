/*
 * Forwards caller-chosen name, action, optional label and value unchanged, tagging them with the
 * Mprl category.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class MprlEvent : IdeaUserEventImplementation
    {
        public MprlEvent(string eventName, string eventAction, string eventLabel = null, int eventValue = 0):
            base(EventCategories.Mprl, eventName, eventAction, eventLabel, eventValue) { }
    }
}
