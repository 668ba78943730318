namespace PrideZa.Common.Presentation3D.ViewModels.Settings
{
    /// <summary>
    /// Each value equals its sample count, so casting x8 to int gives 8.
    /// </summary>
    public enum AntialiasingSamplesCount
    {
        x2 = 2,
        x4 = 4,
        x8 = 8,
        x16 = 16,
    }
}
