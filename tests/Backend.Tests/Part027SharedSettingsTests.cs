/*
 * Tests a layered settings framework in which each accessor is resolved by a list of provider
 * types. Each accessor reads a value from the first provider in that list that holds it:
 * in-memory, then the user's JSON file, then factory defaults chosen by the stored unit system.
 * The tests cover the product's IdeaContainer and Microsoft DI, migration of an older JSON tree
 * into current keys, and hex or named colour parsing. Each test writes its user files under the
 * instance's temporary folder, which Dispose deletes.
 */
using System.Drawing;
using ColorConverter = PrideZa.SharedSettings.Converters.ColorConverter;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.IoC;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Converters;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.Services;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// 027 and the shared-settings framework under it: accessors registered on the product's
    /// container (and on Microsoft DI) read each value from the first layer that holds it.
    /// </summary>
    public sealed class Part027SharedSettingsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own folder; the "N"
        /// format keeps the GUID to hex digits only. The folder is not created here.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "part027-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit calls this after each test, and the recursive delete removes any user file the
        /// test wrote. The Exists check covers tests that never wrote a file.
        /// </summary>
        public void Dispose()
        {
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ProjectSettingsReadThroughMemoryUserFileAndFactoryLayers()
        {
            using var container = new IdeaContainer();
            container
                .RegisterFactoryProvider<TestRoot, TestMetricFactoryProvider, TestImperialFactoryProvider, TestFactoryProvider>()
                .RegisterApiForProjectSettings<TestRoot, TestFactoryProvider>();
            // The user's file goes to a temporary folder; its serializer has the converters the
            // container collected.
            string userFile = Path.Combine(folder, "user.json");
            // FileProvider is resolved from the container at this point, so it must already be
            // registered by the calls above. The user layer is registered as an instance so every
            // later Resolve gets this same object with its FilePath.
            container.RegisterInstance(new WindowsUserProvider(container.Resolve<FileProvider>()) { FilePath = userFile });

            // The type arguments set the lookup order: memory first, then the user file, then the
            // factory defaults.
            var settings = container.ResolveSettingsAccessor<TestRoot, InMemoryProvider, WindowsUserProvider, TestFactoryProvider>();
            var memory = container.Resolve<InMemoryProvider>();
            var user = container.Resolve<WindowsUserProvider>();

            // factory layer, metric while the user holds no unit system
            Assert.Equal(0.3, settings.Fetch(r => r.Analysis.Friction));
            // Colors are compared by ToArgb because Color equality also compares the known-colour
            // name, and Color.Red is not equal to an ARGB-built red.
            Assert.Equal(Color.Red.ToArgb(), settings.Fetch(r => r.Display.Highlight).ToArgb());

            // user layer, written to the file with the settings' converters and under the code's key prefix
            int notified = 0;
            // The subscription lives only inside the using block, so the later Display and Factors
            // writes cannot raise the count; one write under Analysis gives notified == 1.
            using (settings.Subscribe(r => r.Analysis, _ => notified++))
            {
                settings.Write(r => r.Analysis.Friction, 0.45, user);
            }

            // Writing a whole section stores each leaf under its own key. Highlight is stored as
            // #AARRGGBB, so alpha 128 with RGB 1, 2, 3 gives "#80010203", and the unit item is
            // stored as "unit|value".
            settings.Write(r => r.Display, new Display { Highlight = Color.FromArgb(128, 1, 2, 3), Length = new UnitSettingItem("cm", 2) }, user);
            settings.Write(r => r.Factors.GammaM0, 1.05, user);
            Assert.Equal(1, notified);
            Assert.Equal(0.45, settings.Fetch(r => r.Analysis.Friction));
            string file = File.ReadAllText(userFile);
            Assert.Contains("\"Display.Highlight\": \"#80010203\"", file);
            Assert.Contains("\"Display.Length\": \"cm|2\"", file);
            // The EN prefix comes from the KeyPrefix attribute on EnFactors and goes before the
            // section and property names.
            Assert.Contains("\"EN.Factors.GammaM0\": 1.05", file);

            // memory layer over both, shared by every accessor; removing it uncovers the user's value
            settings.Write(r => r.Analysis.Friction, 0.5, memory);
            // A freshly resolved accessor sees 0.5, which shows the memory layer is one instance
            // shared by every accessor from this container.
            Assert.Equal(0.5, container.ResolveSettingsAccessor<TestRoot, InMemoryProvider, WindowsUserProvider, TestFactoryProvider>().Fetch(r => r.Analysis.Friction));
            memory.Remove(new[] { new Key("Analysis.Friction") });

            // Fetching the root merges the layers per leaf. Friction and Length come from the user
            // file, and Mode, which no upper layer holds, comes from the factory.
            TestRoot root = settings.Fetch(r => r);
            Assert.Equal(0.45, root.Analysis.Friction);
            Assert.Equal(Mode.Linear, root.Analysis.Mode);
            Assert.Equal(new UnitSettingItem("cm", 2), root.Display.Length);
            Assert.Equal(1.05, root.Factors.GammaM0);

            // the user's unit system picks the imperial defaults for what no upper layer holds
            Assert.Equal(0.001, settings.Fetch(r => r.Analysis.Step));
            // A different accessor, over GeneralSettings, writes the unit system into the same
            // user provider. TestFactoryProvider reads it through its injected
            // ISettings<GeneralSettings> and switches to the imperial defaults.
            container.ResolveSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsMetricFactoryProvider>()
                .Write(r => r.ApplicationUnits.UnitSystem, UnitSystem.Imperial, user);
            Assert.Equal(0.0254, settings.Fetch(r => r.Analysis.Step));

            // the accessor is found only by its providers in the order they were registered
            Assert.ThrowsAny<Exception>(() => container.ResolveSettingsAccessor<TestRoot, WindowsUserProvider, InMemoryProvider, TestFactoryProvider>());
        }

        [Fact]
        public void OlderSettingsTreeMigratesIntoCurrentKeys()
        {
            using var container = new IdeaContainer();
            container
                .RegisterMigrationService<TestRoot>()
                .RegisterFactoryProvider<TestRoot, TestMetricFactoryProvider, TestImperialFactoryProvider, TestFactoryProvider>()
                .RegisterApiForProjectSettings<TestRoot, TestFactoryProvider>();
            container.RegisterInstance(new WindowsUserProvider(container.Resolve<FileProvider>()) { FilePath = Path.Combine(folder, "user.json") });
            var migration = container.Resolve<IMigrationService<TestRoot>>();

            // Names in another case, a dropped property, an enum member that no longer exists and a
            // section whose values now lie under a key prefix.
            const string oldTree = @"{
                ""analysis"": { ""friction"": 0.35, ""Mode"": ""Plastic"", ""OldLimit"": 7 },
                ""Factors"": { ""GammaM0"": 1.1 },
                ""Display"": { ""Highlight"": ""#FF00FF00"" },
                ""Removed"": { ""X"": 1 }
            }";
            var memory = container.Resolve<InMemoryProvider>();
            // Migrate stores the migrated values in the given memory layer and returns them by
            // key. Names are matched regardless of case, so "analysis"/"friction" map to
            // Analysis.Friction. "Plastic" is not a member of Mode, and OldLimit and Removed have
            // no property, so none of these produce a key. Factors gains the EN prefix.
            var values = migration.Migrate(oldTree, memory);

            Assert.Equal(
                new[] { "Analysis.Friction", "Display.Highlight", "EN.Factors.GammaM0" },
                values.Keys.Select(k => k.Value).OrderBy(k => k, StringComparer.Ordinal));

            var settings = container.ResolveSettingsAccessor<TestRoot, InMemoryProvider, WindowsUserProvider, TestFactoryProvider>();
            TestRoot root = settings.Fetch(r => r);
            Assert.Equal(0.35, root.Analysis.Friction);
            // Because the old Mode value was dropped, Mode falls through to the factory default.
            Assert.Equal(Mode.Linear, root.Analysis.Mode);
            Assert.Equal(1.1, root.Factors.GammaM0);
            // "#FF00FF00" is opaque pure green, which equals Color.Lime by ARGB.
            Assert.Equal(Color.Lime.ToArgb(), root.Display.Highlight.ToArgb());
            // MigrateTree returns the migrated object tree directly, without writing to a
            // provider.
            Assert.Equal(0.35, migration.MigrateTree(oldTree).Analysis.Friction);
        }

        [Fact]
        public void ServiceCollectionRegistrationsResolveKeyedAccessorsAndCachedUserLayer()
        {
            string userFile = Path.Combine(folder, "cached.json");
            var services = new ServiceCollection()
                .AddWindowsUserProvider()
                .AddFactoryProvider<GeneralSettings, GeneralSettingsMetricFactoryProvider, GeneralSettingsImperialFactoryProvider, GeneralSettingsFactoryProvider>()
                .AddSharedSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsFactoryProvider>()
                .AddFactoryProvider<TestRoot, TestMetricFactoryProvider, TestImperialFactoryProvider, TestFactoryProvider>()
                .AddApiForProjectSettings<TestRoot, TestFactoryProvider>();
            // This registration comes after AddWindowsUserProvider, so
            // GetRequiredService<WindowsUserProvider> returns this cached subclass pointed at the
            // test's file.
            services.AddSingleton<WindowsUserProvider>(sp => new CachedWindowsUserProvider(sp.GetRequiredService<FileProvider>()) { FilePath = userFile });
            using var serviceProvider = services.BuildServiceProvider();
            // The wrapper gives accessors by provider types on top of Microsoft DI, including
            // keyed services such as the [UseProviders] accessor that
            // GeneralSettingsFactoryProvider takes.
            ISharedSettingsProvider provider = new SharedSettingsServiceProvider(serviceProvider);

            // GeneralSettingsFactoryProvider gets its [UseProviders] accessor as a keyed service
            var general = provider.GetSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsFactoryProvider>();
            Assert.Equal(0.001, general.Fetch(r => r.ApplicationUnits.ControllerIncrements.WeldSize));
            Assert.Equal("en-US", general.FetchAsync(r => r.Customization.Localization.Language).Result);

            var user = serviceProvider.GetRequiredService<WindowsUserProvider>();
            general.Write(r => r.ApplicationUnits.UnitSystem, UnitSystem.Imperial, user);
            // Once the user layer holds Imperial, the factory switches to the imperial default for
            // the same key.
            Assert.Equal(0.0015875, general.Fetch(r => r.ApplicationUnits.ControllerIncrements.WeldSize));

            // the cached layer keeps what it read even when the file changes behind it
            File.WriteAllText(userFile, "{ \"ApplicationUnits.UnitSystem\": \"Metric\" }");
            // The file now says Metric, but the cached provider keeps the value it already held,
            // so Imperial is still read.
            Assert.Equal(UnitSystem.Imperial, general.Fetch(r => r.ApplicationUnits.UnitSystem));

            var project = provider.GetSettingsAccessor<TestRoot, InMemoryProvider, WindowsUserProvider, TestFactoryProvider>();
            project.Write(r => r.Analysis.Friction, 0.2, provider.GetInMemoryProvider());
            Assert.Equal(0.2, project.Fetch(r => r.Analysis.Friction));
            // The project accessor sees the Imperial unit system cached in the shared user layer,
            // so Step takes the imperial default of 0.0254.
            Assert.Equal(0.0254, project.Fetch(r => r.Analysis.Step));
        }

        /// <summary>
        /// Six hex digits give RGB with alpha 255, eight give ARGB with alpha first, and a known
        /// colour name is also accepted.
        /// </summary>
        [Theory]
        [InlineData("#FF0000", 255, 255, 0, 0)]
        [InlineData("#80102030", 128, 16, 32, 48)]
        [InlineData("Blue", 255, 0, 0, 255)]
        public void ColorsReadFromHexOrName(string text, int a, int r, int g, int b)
        {
            Assert.Equal(Color.FromArgb(a, r, g, b).ToArgb(), ColorConverter.Parse(text).ToArgb());
        }

        /// <summary>
        /// Five hex digits match neither hex form, and an unknown name matches no colour; both
        /// raise Json.NET's serialization exception.
        /// </summary>
        [Theory]
        [InlineData("#12345")]
        [InlineData("NoSuchColor")]
        public void TextThatIsNoColorIsRefused(string text)
        {
            Assert.Throws<Newtonsoft.Json.JsonSerializationException>(() => ColorConverter.Parse(text));
        }

        /// <summary>
        /// The migration test relies on this enum having no Plastic member.
        /// </summary>
        public enum Mode
        {
            Linear,
            Nonlinear,
        }

        public class TestRoot : IRoot
        {
            public Analysis Analysis { get; set; }

            public EnFactors Factors { get; set; }

            public Display Display { get; set; }
        }

        public class Analysis
        {
            public double Friction { get; set; }

            public double Step { get; set; }

            public Mode Mode { get; set; }
        }

        /// <summary>
        /// Every key under this section starts with "EN.", for example EN.Factors.GammaM0.
        /// </summary>
        [KeyPrefix("EN")]
        public class EnFactors
        {
            public double GammaM0 { get; set; }
        }

        public class Display
        {
            public Color Highlight { get; set; }

            public UnitSettingItem Length { get; set; }
        }

        /// <summary>
        /// Metric defaults: Step 0.001 and Length "mm", 1.
        /// </summary>
        public class TestMetricFactoryProvider : UnitSystemFactoryProvider<TestRoot>
        {
            public TestMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter converter)
                : base(keyBuilder, converter)
            {
            }

            protected override TestRoot GetData() => Defaults(0.001, new UnitSettingItem("mm", 1));
        }

        /// <summary>
        /// Imperial defaults: Step 0.0254 and Length "in", 3. They are used once the general unit
        /// system reads Imperial.
        /// </summary>
        public class TestImperialFactoryProvider : UnitSystemFactoryProvider<TestRoot>
        {
            public TestImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter converter)
                : base(keyBuilder, converter)
            {
            }

            protected override TestRoot GetData() => Defaults(0.0254, new UnitSettingItem("in", 3));
        }

        /// <summary>
        /// Combines the two unit-system providers with a general-settings accessor. UseProviders
        /// picks that accessor's layers, the user file then metric general defaults, which is where
        /// the unit system that selects metric or imperial is read.
        /// </summary>
        public class TestFactoryProvider : FactoryProvider<TestRoot>
        {
            public TestFactoryProvider(
                TestMetricFactoryProvider metric,
                TestImperialFactoryProvider imperial,
                [UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
                : base(metric, imperial, generalSettings)
            {
            }
        }

        /// <summary>
        /// Both unit systems share Friction 0.3, Mode Linear, GammaM0 1.0 and red Highlight; only
        /// Step and Length differ.
        /// </summary>
        private static TestRoot Defaults(double step, UnitSettingItem length) => new TestRoot
        {
            Analysis = new Analysis { Friction = 0.3, Step = step, Mode = Mode.Linear },
            Factors = new EnFactors { GammaM0 = 1.0 },
            Display = new Display { Highlight = Color.Red, Length = length },
        };
    }
}
