/*
 * Records a ConLibrary publish event for a parametric template; the design set name is the label
 * and the value is fixed at 1.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class ParametricTemplatePublishedEvent : IdeaUserEventImplementation
    {
        public ParametricTemplatePublishedEvent(string connectionDesignSetName) : base(EventCategories.ConLibrary, 
            "cb_parametric_template_published", 
            "Publish",
            connectionDesignSetName, 
            eventValue: 1)
        {
        }
    }
}
