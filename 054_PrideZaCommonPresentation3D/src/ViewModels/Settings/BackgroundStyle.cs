namespace PrideZa.Common.Presentation3D.ViewModels.Settings
{
    /// <summary>
    /// None is value 0, so it is the default for unset fields.
    /// </summary>
    public enum BackgroundStyle
    {
        None,
        Solid,
        LinearGradient,

        /// <summary>The top-to-bottom gradient under the name the steel scene palette (089) uses.</summary>
        VerticalGradient = LinearGradient,

        /// <summary>The two-colour top-to-bottom gradient under the name the connection report pictures (113) use.</summary>
        GradientTwoColor = LinearGradient,
    }
}
