/*
 * Builds the action text from control type and quoted name; with the default type: user clicked on
 * button "Save". The label is optional.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class NavigationClickEvent : IdeaUserEventImplementation
    {
        public NavigationClickEvent(string name, string controlType = "button", string eventLabel = null):
            base(EventCategories.Navigation,
                "navigation_click",
                "user clicked on " + controlType + " \"" + name + "\".",
                eventLabel)
        {
            
        }
    }
}
