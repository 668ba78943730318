namespace PrideZa.Common.Presentation3D.ViewModels.Settings
{
    /// <summary>
    /// Enum describes how capable the renderer is to render shadows.
    /// </summary>
    public enum ShadowMode
    {
        /// <summary>
        /// The renderer doesn't show any shadows.
        /// </summary>
        None,

        /// <summary>
        /// The renderer only shows shadows on flat surfaces, such as the ground.
        /// </summary>
        Planar,

        /// <summary>
        /// The renderer shows shadows on objects.
        /// </summary>
        Realistic
    }
}
