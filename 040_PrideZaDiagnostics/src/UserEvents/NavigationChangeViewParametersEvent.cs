/*
 * Records a Navigation view_parameter_changed event; parameter and value are built into the action
 * text, e.g. "user changed the view parameter zoom to 2."
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class NavigationChangeViewParametersEvent : IdeaUserEventImplementation
    {
        public NavigationChangeViewParametersEvent(string viewParameter, string value):
            base(EventCategories.Navigation,
                "view_parameter_changed",
                "user changed the view parameter " + viewParameter + " to " + value + ".")
        {
            
        }
    }
}
