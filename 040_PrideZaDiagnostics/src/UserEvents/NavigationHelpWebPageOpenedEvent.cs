/*
 * Records a Navigation help_opened event whose action text carries the opened help URI in double
 * quotes.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class NavigationHelpWebPageOpenedEvent : IdeaUserEventImplementation
    {
        public NavigationHelpWebPageOpenedEvent(string helpUri) : base(EventCategories.Navigation,
            "help_opened",
            $"user opened a help URI \"{helpUri}\".")
            
        {
            
        }
    }
}
