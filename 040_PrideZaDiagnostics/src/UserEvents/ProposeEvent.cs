/*
 * Records a ConLibrary proposal with value 1; the label lists the result count and three set
 * counts, e.g. NumResults: 3, Idea = 1, company = 0, private = 2.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class ProposeEvent : IdeaUserEventImplementation
    {
        public ProposeEvent(int numberOfResults, int ideaSet, int companySet, int privateSet) : base(
            eventCategory: EventCategories.ConLibrary,
            EventName: "cb_con_design_proposed",
            eventAction: "Propose", 
            eventLabel: $"NumResults: {numberOfResults}, Idea = {ideaSet}, company = {companySet}, private = {privateSet}.",
            eventValue: 1)
        {
        }
    }
}
