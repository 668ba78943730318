/*
 * Builds the factory-default general settings for each unit system, and a provider that switches
 * between them. Each unit-system provider starts from the shared tree of
 * GeneralSettingsDefaults.Create and fills in the length, force and stress units and the weld-size
 * step. Create leaves those four values at their defaults. GetData returns the finished tree to
 * the UnitSystemFactoryProvider base, together with the key builder and converter passed to the
 * constructor. GeneralSettingsFactoryProvider passes both unit-system providers and a
 * general-settings accessor to FactoryProvider, which chooses between them on every read.
 */
using System.Drawing;
using CI.Services.Common.Setup;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Converters;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.SharedSettings.Models
{
    /// <summary>The factory defaults of the general settings with metric units.</summary>
    public class GeneralSettingsMetricFactoryProvider : UnitSystemFactoryProvider<GeneralSettings>
    {
        /// <summary>
        /// The key builder and converter are only passed on to the base class.
        /// </summary>
        public GeneralSettingsMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        /// <summary>
        /// Create builds a new tree on each call, so changing it here affects no other caller.
        /// </summary>
        protected override GeneralSettings GetData()
        {
            // Create does not set Length, Force or Stress. A struct left unset would keep
            // default(UnitSettingItem), with a null Unit and zero decimals.
            var settings = GeneralSettingsDefaults.Create(UnitSystem.Metric);
            settings.ApplicationUnits.Length = new UnitSettingItem("mm", 1);
            // Force is shown in kN with two decimals, Length in mm with one.
            settings.ApplicationUnits.Force = new UnitSettingItem("kN", 2);
            settings.ApplicationUnits.Stress = new UnitSettingItem("MPa", 1);
            // ControllerIncrements is created by Create, so this nested assignment finds an
            // object. The value is in metres, so 0.001 is a 1 mm step.
            settings.ApplicationUnits.ControllerIncrements.WeldSize = 0.001;
            return settings;
        }
    }

    /// <summary>The factory defaults of the general settings with imperial units.</summary>
    public class GeneralSettingsImperialFactoryProvider : UnitSystemFactoryProvider<GeneralSettings>
    {
        /// <summary>
        /// Takes the same dependencies as the metric provider and only passes them on.
        /// </summary>
        public GeneralSettingsImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override GeneralSettings GetData()
        {
            // This is the same shared tree as the metric one, apart from UnitSystem. The weld step
            // set below is 1/16 in converted to metres: 0.0625 × 0.0254 = 0.0015875.
            var settings = GeneralSettingsDefaults.Create(UnitSystem.Imperial);
            // Inches get three decimals, where millimetres get one.
            settings.ApplicationUnits.Length = new UnitSettingItem("in", 3);
            settings.ApplicationUnits.Force = new UnitSettingItem("kip", 2);
            settings.ApplicationUnits.Stress = new UnitSettingItem("ksi", 2);

            // 1/16 in.
            settings.ApplicationUnits.ControllerIncrements.WeldSize = 0.0015875;
            return settings;
        }
    }

    /// <summary>
    /// The factory defaults of the general settings in the unit system the user's settings hold
    /// (metric when they hold none).
    /// </summary>
    public class GeneralSettingsFactoryProvider : FactoryProvider<GeneralSettings>
    {
        /// <summary>
        /// The accessor lists WindowsUserProvider followed by the metric defaults. FactoryProvider
        /// reads UnitSystem through it on every Read, and the class summary gives metric as the
        /// result when the user's file holds none.
        /// </summary>
        public GeneralSettingsFactoryProvider(
            GeneralSettingsMetricFactoryProvider metric,
            GeneralSettingsImperialFactoryProvider imperial,
            [UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
            : base(metric, imperial, generalSettings)
        {
        }
    }

    /// <summary>What both unit systems' defaults share.</summary>
    internal static class GeneralSettingsDefaults
    {
        /// <summary>
        /// The argument is only stored in ApplicationUnits.UnitSystem; the colours, scene and
        /// language are the same in both systems.
        /// </summary>
        public static GeneralSettings Create(UnitSystem unitSystem)
        {
            // Every section is created non-null, so GetData overrides can assign into nested
            // objects without building them first. Every colour has alpha 255.
            return new GeneralSettings
            {
                Graphics = new Graphics
                {
                    Colors = new Colors
                    {
                        BackgroundTop = Color.FromArgb(255, 238, 242, 247),
                        BackgroundBottom = Color.FromArgb(255, 190, 200, 214),
                        Members = Color.FromArgb(255, 178, 190, 204),
                        Plates = Color.FromArgb(255, 116, 145, 180),
                        Bolts = Color.FromArgb(255, 96, 96, 96),
                        Welds = Color.FromArgb(255, 230, 120, 40),
                        Concrete = Color.FromArgb(255, 200, 200, 190),
                        Wall = Color.FromArgb(255, 210, 205, 195),
                        Timber = Color.FromArgb(255, 205, 160, 100),
                        CurrentSelection = Color.FromArgb(255, 255, 200, 0),
                        ConcreteSupports = Color.FromArgb(255, 120, 120, 110),
                        SteelSupports = Color.FromArgb(255, 60, 110, 60),
                        ConcreteLoad = Color.FromArgb(255, 160, 60, 160),
                        SteelLoad = Color.FromArgb(255, 200, 40, 40),
                        LeaderLine = Color.FromArgb(255, 0, 0, 0),
                        ReinforcementBars = Color.FromArgb(255, 150, 40, 40),
                        ReinforcementStirrups = Color.FromArgb(255, 40, 40, 150),
                        Tendon = Color.FromArgb(255, 20, 140, 140),
                        BearingPlates = Color.FromArgb(255, 90, 90, 120),
                    },
                    Scene3d = new Scene3d
                    {
                        Standard3dGraphics = RendererType.WpfToDirect3D11,
                        UseHardwareAcceleration = true,
                        UseIdeaRenderer = false,
                        EnableAntialiasing = true,
                        AntialiasingSampleNumber = Sampling.X4,
                        ShadeVisibility = true,
                        ModeForIncompatibleGraphicAdapters = false,
                    },
                },
                ApplicationUnits = new ApplicationUnits
                {
                    UnitSystem = unitSystem,
                    ControllerIncrements = new ControllerIncrements(),
                },
                Customization = new Customization
                {
                    Localization = new Localization { Language = "en-US" },
                },
                NewProjectDefaults = new NewProjectDefaults
                {
                    InitialSettings = new InitialSettings(),
                },
            };
        }
    }
}
