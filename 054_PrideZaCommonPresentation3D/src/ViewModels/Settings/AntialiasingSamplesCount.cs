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

        // The same counts under the names the steel scene preferences (089) use.
        X2 = x2,
        X4 = x4,
        X8 = x8,
        X16 = x16,
    }
}
