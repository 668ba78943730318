using System.Drawing;
using CI.Services.Common.Setup;

namespace PrideZa.SharedSettings.Models
{
    /// <summary>
    /// The user's application-wide settings: graphics, units, language and the defaults of new
    /// projects. Stored in the user's settings file above the factory defaults.
    /// </summary>
    public class GeneralSettings : IRoot
    {
        public Graphics Graphics { get; set; }

        public ApplicationUnits ApplicationUnits { get; set; }

        public Customization Customization { get; set; }

        public NewProjectDefaults NewProjectDefaults { get; set; }
    }

    public enum UnitSystem
    {
        Metric,
        Imperial,
    }

    public class Graphics
    {
        public Colors Colors { get; set; }

        public Scene3d Scene3d { get; set; }
    }

    /// <summary>The colours of the 3D scene.</summary>
    public class Colors
    {
        public Color BackgroundTop { get; set; }

        public Color BackgroundBottom { get; set; }

        public Color Members { get; set; }

        public Color Plates { get; set; }

        public Color Bolts { get; set; }

        public Color Welds { get; set; }

        public Color Concrete { get; set; }

        public Color Wall { get; set; }

        public Color Timber { get; set; }

        public Color CurrentSelection { get; set; }

        public Color ConcreteSupports { get; set; }

        public Color SteelSupports { get; set; }

        public Color ConcreteLoad { get; set; }

        public Color SteelLoad { get; set; }

        public Color LeaderLine { get; set; }

        public Color ReinforcementBars { get; set; }

        public Color ReinforcementStirrups { get; set; }

        public Color Tendon { get; set; }

        public Color BearingPlates { get; set; }
    }

    /// <summary>How the 3D scene is drawn.</summary>
    public class Scene3d
    {
        public RendererType Standard3dGraphics { get; set; }

        public bool UseHardwareAcceleration { get; set; }

        public bool UseIdeaRenderer { get; set; }

        public bool EnableAntialiasing { get; set; }

        public Sampling AntialiasingSampleNumber { get; set; }

        public bool ShadeVisibility { get; set; }

        /// <summary>Show the off-screen window on screen, for graphic adapters that can't draw off screen.</summary>
        public bool ModeForIncompatibleGraphicAdapters { get; set; }
    }

    public class ApplicationUnits
    {
        /// <summary>Picks the metric or imperial factory defaults of every settings root.</summary>
        public UnitSystem UnitSystem { get; set; }

        public UnitSettingItem Length { get; set; }

        public UnitSettingItem Force { get; set; }

        public UnitSettingItem Stress { get; set; }

        public ControllerIncrements ControllerIncrements { get; set; }
    }

    /// <summary>The steps of the up and down buttons of number editors, in SI units.</summary>
    public class ControllerIncrements
    {
        /// <summary>The step of weld sizes, in metres.</summary>
        public double WeldSize { get; set; }
    }

    public class Customization
    {
        public Localization Localization { get; set; }
    }

    public class Localization
    {
        /// <summary>The culture name of the user interface and reports, e.g. "en-US".</summary>
        public string Language { get; set; }
    }

    public class NewProjectDefaults
    {
        public InitialSettings InitialSettings { get; set; }
    }

    /// <summary>What a new project starts with; the new-item wizard reads it.</summary>
    public class InitialSettings
    {
    }
}
