/*
 * Quality choice for ambient occlusion: either one of two named levels or Auto.
 */
namespace PrideZa.Common.Presentation3D.ViewModels.Settings
{
    public enum AmbientOcclusionQuality
    {
        Low,
        Standard,
        Auto,
    }
}
