/*
 * Records a ProjectFunnel event with a caller-chosen name and conversion action as its action
 * text, value fixed at 1.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class ProjectFunnelEvent : IdeaUserEventImplementation
    {
        public ProjectFunnelEvent(string eventName, string conversionAction) : base(
            EventCategories.ProjectFunnel,
            eventName, 
            conversionAction, 
            eventValue: 1)
        {
        }
    }
}
