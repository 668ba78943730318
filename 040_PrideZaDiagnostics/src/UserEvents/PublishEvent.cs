/*
 * Records a ConLibrary publish of a connection design; the label combines design set id and set
 * name, and the value is fixed at 1.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class PublishEvent : IdeaUserEventImplementation
    {
        public PublishEvent(string designSetID, string connectionDesignSet) : base(
            eventCategory: EventCategories.ConLibrary,
            EventName: "cb_con_design_published",
            eventAction: "Publish", 
            eventLabel: $"DesignSetID: {designSetID}, Connection Design Set {connectionDesignSet}", 
            eventValue: 1)
        {

        }
    }
}
