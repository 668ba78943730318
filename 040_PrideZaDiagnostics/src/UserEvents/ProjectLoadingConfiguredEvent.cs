/*
 * Records a loading configuration as a Project event; the six percentages are written pairwise
 * into the label, e.g. normal 10 and 5 give "Normal +10%/-5%".
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class ProjectLoadingConfiguredEvent : ProjectEvent
    {
        public ProjectLoadingConfiguredEvent(double normalPositive, double normalNegative, double shearPositive, double shearNegative, double bendingPositive, double bendingNegative) : base(
            "project_loading_configured", 
            "loading configured", 
            $"Normal +{normalPositive}%/-{normalNegative}%, shear +{shearPositive}%/-{shearNegative}%, bending +{bendingPositive}%/-{bendingNegative}%.")
        {

        }
    }
}
