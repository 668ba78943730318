/*
 * Tests the steel project settings and the check helpers. The constructor builds a container with
 * the steel settings registered and points the user layer's file into a per-instance temporary
 * folder, which Dispose removes. The settings tests write values through the layered accessors,
 * then fill a project key/value store with InitializeProjectSettings, then read it back with
 * SteelSettingsProvider. The remaining theories pin the per-code mappings, the codes that are
 * refused, and the pure rules of the weld, thin-plate, concrete-block and anchor helpers. xUnit
 * builds a new instance for each test, so no two tests share a container or a folder.
 */
using Microsoft.Extensions.DependencyInjection;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.DTO;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings;
using PrideZa.ConnectionBasicTypes.SharedSettings.Extensions;
using PrideZa.ConnectionBasicTypes.SharedSettings.Helpers;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Helpers;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using SyneLin.WsLibCssService;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// 088: the steel project settings of each design code registered on Microsoft DI, initialized
    /// for a project and read back; the rules of its helpers.
    /// </summary>
    public sealed class Part088ConnectionBasicTypesTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each instance has its own folder.
        /// The folder may never be created if nothing is written, which is why Dispose checks that
        /// it exists.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "part088-" + Guid.NewGuid().ToString("N"));
        private readonly ServiceProvider services;
        private readonly ISharedSettingsProvider provider;

        public Part088ConnectionBasicTypesTests()
        {
            // The steel settings as the API registers them, with the user's file in a temporary folder.
            var collection = new ServiceCollection().AddSteelProjectSettings();
            string userFile = Path.Combine(folder, "user.json");
            // With Microsoft DI, GetRequiredService resolves the last registration of a type, so
            // this factory overrides any earlier WindowsUserProvider registration. It builds the
            // provider from the container's own FileProvider but with a file in the temporary
            // folder.
            collection.AddSingleton(sp => new WindowsUserProvider(sp.GetRequiredService<FileProvider>()) { FilePath = userFile });
            services = collection.BuildServiceProvider();
            // The settings tests reach the container only through this wrapper, as the production
            // code does.
            provider = new SharedSettingsServiceProvider(services);
        }

        public void Dispose()
        {
            // The container is released before its folder is deleted.
            services.Dispose();
            if (Directory.Exists(folder))
            {
                // The recursive flag removes the user file and any subfolders along with the
                // folder.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ProjectSettingsInitializedFromUserAndFactoryLayersAndReadBack()
        {
            var user = services.GetRequiredService<WindowsUserProvider>();
            // The accessor reads through three layers: in-memory, then the user's file, then the
            // factory defaults for the EN code.
            var steelEN = provider.GetSettingsAccessor<SteelEN, InMemoryProvider, WindowsUserProvider, PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings.SteelENFactoryProvider>();
            // This writes only to the user layer; the assertions on GammaM2 below trace this 1.3.
            steelEN.Write(r => r.Calculation.Analysis.CodeFactors.GammaM2, 1.3, user);

            // The pre-existing key lets the test see whether initialization replaces the store's
            // content rather than adding to it.
            var project = new Dictionary<Key, object> { [new Key("Stale")] = 1 };
            var grades = new MaterialDefaults { SteelGradePlates = new MprlItemIdentifier { TableId = Guid.NewGuid(), ItemId = Guid.NewGuid() } };
            // This captures the time so the project date written during initialization can be
            // bounded.
            DateTime before = DateTime.Now;
            SteelSettingsHelper.InitializeProjectSettings(CodeType.Eurocode_1993, provider, project, grades);

            // The project's store holds the whole root under the code's key prefix, and nothing stale.
            Assert.False(project.ContainsKey(new Key("Stale")));
            // GammaM2 is 1.3 from the user layer, while GammaM3, never written by the user, is
            // expected at 1.25 from a lower layer.
            Assert.Equal(1.3, project[new Key("EN.Calculation.Analysis.CodeFactors.GammaM2")]);
            Assert.Equal(1.25, project[new Key("EN.Calculation.Analysis.CodeFactors.GammaM3")]);

            // A later change of the user's settings leaves the project as it was.
            steelEN.Write(r => r.Calculation.Analysis.CodeFactors.GammaM2, 1.4, user);
            // The project was initialized with Eurocode_1993, but reading with CodeType.EN returns
            // the same values under the "EN." prefix.
            Steel steel = new SteelSettingsProvider(provider, CodeType.EN).Get<Steel>();
            var en = Assert.IsType<SteelEN>(steel);
            // The user's later 1.4 is not seen: the project store holds a copy taken at
            // initialization.
            Assert.Equal(1.3, en.Calculation.Analysis.CodeFactors.GammaM2);
            Assert.Equal(0.85, en.Calculation.Checks.DecreasingNRdsOfAnchorsCutThread);
            // The material defaults passed in at initialization end up in the project's settings
            // root.
            Assert.Equal(grades.SteelGradePlates.ItemId, en.Materials.MaterialDefaults.SteelGradePlates.ItemId);
            // One second of slack on each side keeps the date check from failing on clock
            // resolution.
            Assert.InRange(en.Project.ProjectIdentification.ProjectDate, before.AddSeconds(-1), DateTime.Now.AddSeconds(1));
            Assert.Equal(string.Empty, en.Elteza.Ember.SelectedRegion.Name);
        }

        [Theory]
        [InlineData(CodeType.Eurocode_1993, typeof(SteelEN), "EN.")]
        [InlineData(CodeType.EurocodeNationalAnnex, typeof(SteelEN), "EN.")]
        [InlineData(CodeType.Aisc360, typeof(SteelUS), "US.")]
        [InlineData(CodeType.CSA_S16, typeof(SteelCAN), "CAN.")]
        [InlineData(CodeType.AS4100, typeof(SteelAUS), "AUS.")]
        [InlineData(CodeType.SP16_13330_2010, typeof(SteelRU), "RU.")]
        [InlineData(CodeType.GB50017, typeof(SteelCHN), "CHN.")]
        [InlineData(CodeType.HKG, typeof(SteelHKG), "HKG.")]
        [InlineData(CodeType.IND, typeof(SteelIND), "IND.")]
        public void EachCodeMapsToItsOwnSettingsRoot(CodeType code, Type root, string prefix)
        {
            // Null material defaults are accepted here.
            var project = new Dictionary<Key, object>();
            SteelSettingsHelper.InitializeProjectSettings(code, provider, project, null);
            // GetProjectSettingsKeys is given a serializer helper built on a fresh KeyBuilder, so
            // its key names come from the same scheme the store was written with.
            var keys = SteelSettingsHelper.GetProjectSettingsKeys(code, new ProjectSettingsSerializerHelper(new KeyBuilder()));

            // The project holds the code's own keys and no other code's; the keys the helper lists
            // are the ones the project was written with.
            string[] codeKeys = project.Keys.Select(k => k.Value).Where(k => k.Contains(".Calculation.")).ToArray();
            // Only keys containing ".Calculation." are taken, and each must carry the code's
            // prefix; this shows no other code's root leaked in.
            Assert.NotEmpty(codeKeys);
            Assert.All(codeKeys, k => Assert.StartsWith(prefix, k));
            // Both key sets are sorted ordinally, so the comparison ignores dictionary order and
            // culture.
            Assert.Equal(keys.Select(k => k.Key.Value).OrderBy(k => k, StringComparer.Ordinal), project.Keys.Select(k => k.Value).OrderBy(k => k, StringComparer.Ordinal));
            // Both the static root-type lookup and the provider's runtime object must agree on the
            // root for each code.
            Assert.Equal(root, SteelSettingsProvider.GetRootType(code));
            Assert.IsType(root, new SteelSettingsProvider(provider, code).Get<Steel>());
        }

        [Fact]
        public void CodesWithoutSteelSettingsAreRefused()
        {
            // Unsupported codes fail differently: key listing and reading throw
            // NotSupportedException, while initialization throws NotImplementedException.
            Assert.Throws<NotSupportedException>(() => SteelSettingsHelper.GetProjectSettingsKeys(CodeType.SIA263, new ProjectSettingsSerializerHelper(new KeyBuilder())));
            Assert.Throws<NotImplementedException>(() => SteelSettingsHelper.InitializeProjectSettings(CodeType.BS5950, provider, new Dictionary<Key, object>(), null));
            Assert.Throws<NotSupportedException>(() => new SteelSettingsProvider(provider, CodeType.SIA263).Get<Steel>());
        }

        [Theory]
        [InlineData(CodeType.SIA263, false)]
        [InlineData(CodeType.BS5950, false)]
        [InlineData(CodeType.HKG, true)]
        [InlineData(CodeType.Aisc360, true)]
        public void WeldSizeTypeExistsForAllButTwoCodes(CodeType code, bool expected)
        {
            // Only SIA263 and BS5950 report no weld size type among the sampled codes.
            Assert.Equal(expected, WeldSettingsHelper.HasWeldSizeType(code));
        }

        [Theory]
        [InlineData(0.010, 0.012, 0.0008, 500e6, true)]
        [InlineData(0.013, 0.012, 0.0008, 500e6, false)]
        [InlineData(0.010, 0.012, 0.0007, 500e6, false)]
        [InlineData(0.010, 0.012, 0.0008, 560e6, false)]
        public void ThinPlateIsValidOnlyWhenEveryCriterionHolds(double minEdge, double edge, double thickness, double fu, bool valid)
        {
            // The plate counts as valid only if every criterion passes. In the first row the edge
            // of 0.012 meets the minimum of 0.010, the thickness of 0.0008 meets 0.00075, and fu
            // of 500e6 stays within 550e6. Each later row breaks exactly one of these: a minimum
            // edge of 0.013, a thickness of 0.0007, or fu of 560e6.
            var plate = new ThinPlateValidity("P1");
            plate.AddValidityCriterion(new ThinPlateValidityDistance("e_1", "1.0 \\cdot d_0", edge, minEdge));
            plate.AddValidityCriterion(new ThinPlateValidityThickness("t", thickness, 0.00075));
            plate.AddValidityCriterion(new ThinPlateValidityStrength("f_u", fu, 550e6));
            Assert.Equal(valid, plate.AreAllCriteriaValid());
        }

        [Theory]
        [InlineData(0.0, true)]
        [InlineData(0.02, false)]
        public void ConcreteBlockWithoutCompressedAreaHasZeroStressAreas(double aeff, bool expected)
        {
            // An effective area of 0 means no compressed area, which counts as zero-stress areas;
            // 0.02 does not.
            Assert.Equal(expected, ConcreteBlockCheckResultsHelper.HasConcreteBlockZeroStressAreas(new ConcreteBlockCheckResDataExt { Aeff = aeff }));
        }

        [Theory]
        [InlineData(true, false, ConeBreakoutCheckType.TensionConeFailure, true, false)]
        [InlineData(true, true, ConeBreakoutCheckType.TensionConeFailure, true, false)]
        [InlineData(true, true, ConeBreakoutCheckType.ShearEdgeFailure, false, true)]
        [InlineData(true, true, ConeBreakoutCheckType.NotNeeded, false, false)]
        [InlineData(false, true, ConeBreakoutCheckType.TensionConeAndShearEdgeFailure, false, true)]
        public void AnchorInteractionWarningsNeedTheConcreteCheckTheyConcern(bool inTension, bool inShear, ConeBreakoutCheckType checkType, bool tensionWarning, bool shearWarning)
        {
            // The report warns that a concrete failure of an anchor overlapping another base plate's anchors is not
            // checked only when that failure was to be checked at all.
            var anchor = new AnchorCheckResDataExt { IsAnchorInteractingInTensionWithAnchorsOfAnotherBasePlate = inTension, IsAnchorInteractingInShearWithAnchorsOfAnotherBasePlate = inShear, ConeBreakoutCheckType = checkType };
            // A tension warning needs both tension interaction and a check type that covers
            // tension cone failure. A shear warning likewise needs shear interaction and a type
            // covering shear edge failure. So NotNeeded gives neither, and
            // TensionConeAndShearEdgeFailure without tension interaction gives only the shear
            // warning.
            Assert.Equal(tensionWarning, AnchorCheckResultsHelper.ShouldShowAnchorsInteractingInTensionWarning(anchor));
            Assert.Equal(shearWarning, AnchorCheckResultsHelper.ShouldShowAnchorsInteractingInShearWarning(anchor));
        }
    }
}
