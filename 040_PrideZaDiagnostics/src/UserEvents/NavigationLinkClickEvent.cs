/*
 * Records a Navigation hyperlink click with a fixed action text; the clicked URL goes into the
 * label, quoted and period-terminated.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class NavigationLinkClickEvent : IdeaUserEventImplementation
    {
        public NavigationLinkClickEvent(string url) : base(EventCategories.Navigation,
            "navigation_hyperlink_click",
            "user clicked on an hyperlink.",
            $"URL = \"{url}\".")
        {
            
        }
    }
}
