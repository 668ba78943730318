/*
 * Shadow quality chosen from three levels: Low, Medium or High.
 */
namespace PrideZa.Common.Presentation3D.ViewModels.Settings
{
    public enum ShadowQuality
    {
        Low,
        Medium,
        High,
    }
}
