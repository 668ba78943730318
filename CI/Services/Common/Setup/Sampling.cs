namespace CI.Services.Common.Setup
{
    /// <summary>Anti-aliasing samples per pixel; the value is the sample count.</summary>
    public enum Sampling
    {
        X2 = 2,
        X4 = 4,
        X8 = 8,
        X16 = 16,
    }
}
