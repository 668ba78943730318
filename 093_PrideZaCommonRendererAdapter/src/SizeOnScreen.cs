namespace PrideZa.Common.Renderer.Adapter
{
    /// <summary>
    /// How small a thing may get on screen
    /// </summary>
    /// <param name="MinimumPixels">Smaller than this not at all</param>
    /// <param name="FadeBelowPixels">Smaller than this a little</param>
    public readonly record struct SizeOnScreen(float MinimumPixels, float FadeBelowPixels)
    {
        /// <summary>
        /// At least two pixels, without fading
        /// </summary>
        public static SizeOnScreen Default { get; } = new SizeOnScreen(2f, 0f);
    }
}
