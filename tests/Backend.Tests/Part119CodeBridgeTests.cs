using AnalysisModel;
using AnalysisModelCreatorConnection;
using Backend.Tests.ConnectionCheckModel;
using CI.StructModel.CodeEditions;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.RUS;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.ConnectionBasicTypes.SharedSettings;
using PrideZa.ConnectionBasicTypes.SharedSettings.Extensions;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Helpers;
using PrideZa.SharedSettings.Providers;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// Part 119: CodeBridgeFactory gives each design code's bridge over the project's steel settings
/// (factory defaults here), and the bridge's resistances of an M20 8.8 bolt follow the code's formulas.
/// </summary>
public sealed class Part119CodeBridgeTests : IDisposable
{
    private const double As = 245e-6;
    private const double A = Math.PI * 0.020 * 0.020 / 4;

    private readonly string folder = Path.Combine(Path.GetTempPath(), "part119-" + Guid.NewGuid().ToString("N"));
    private readonly ServiceProvider services;
    private readonly ISteelSettingsProvider provider;

    public Part119CodeBridgeTests()
    {
        var collection = new ServiceCollection().AddSteelProjectSettings();
        collection.AddSingleton(sp => new WindowsUserProvider(sp.GetRequiredService<FileProvider>()) { FilePath = Path.Combine(folder, "user.json") });
        services = collection.BuildServiceProvider();
        provider = new SteelSettingsProvider(new SharedSettingsServiceProvider(services), CodeType.EN);
    }

    public void Dispose()
    {
        services.Dispose();
        if (Directory.Exists(folder))
        {
            Directory.Delete(folder, true);
        }
    }

    private ICodeBridge Bridge(CodeType code, SteelCodeEdition edition = SteelCodeEdition.EN_1993_1_8_2005, int checkType = 0) =>
        CodeBridgeFactory.CreateCodeBridge(code, provider, new CodeEditionData { SteelEdition = edition }, checkType);

    private static BoltData M20Bolt(out TestConnectorGrid grid)
    {
        var bolt = new TestConnector
        {
            UniqueId = 1,
            Properties = new TestConnectorProperties { BoltAssemblyName = "M20 8.8", GradeName = "8.8", Diameter = 0.020, BoreHole = 0.022, ConnectorTensileArea = As, fu = 800e6, fy = 640e6 },
        };
        grid = new TestConnectorGrid { Fasteners = { bolt }, ShearPlaneThread = true };
        return new BoltData
        {
            Connector = bolt,
            AllConnectors = { [1] = bolt },
            AllConnectedPlatesConnector = { [1] = grid.ConnectedParts },
            GradeName = "8.8",
            Diameter = 0.020,
            BoreHole = 0.022,
            Fub = 800e6,
            Fyb = 640e6,
            GrossArea = A,
            TensionArea = As,
            MaxSlottedSizeFactor = 1,
        };
    }

    [Theory]
    // EN Ft,Rd = 0.9 fub As / γM2 (1.25); horizontal tying (check type 6) takes γMu (1.1); None is EN.
    [InlineData(CodeType.EN, SteelCodeEdition.EN_1993_1_8_2005, 0, typeof(CodeBridgeEN), 0.9 * 800e6 * As / 1.25)]
    [InlineData(CodeType.EN, SteelCodeEdition.EN_1993_1_8_2005, 6, typeof(CodeBridgeEN), 0.9 * 800e6 * As / 1.1)]
    [InlineData(CodeType.None, SteelCodeEdition.EN_1993_1_8_2005, 0, typeof(CodeBridgeEN), 0.9 * 800e6 * As / 1.25)]
    // AISC Fnt = 0.75 Fu (not a table grade) on the gross area: φ 0.75 (LRFD), Ω 2.0 (ASD).
    [InlineData(CodeType.AISC, SteelCodeEdition.AISC_360_16_LRFD, 0, typeof(CodeBridgeAISC), 0.75 * 0.75 * 800e6 * A)]
    [InlineData(CodeType.AISC, SteelCodeEdition.AISC_360_16_ASD, 0, typeof(CodeBridgeAISC), 0.75 * 800e6 * A / 2.0)]
    // CSA S16: 0.75 φb (0.8) fub A; AS 4100: φ (0.8) fub As.
    [InlineData(CodeType.CAN, SteelCodeEdition.EN_1993_1_8_2005, 0, typeof(CodeBridgeCAN), 0.75 * 0.8 * 800e6 * A)]
    [InlineData(CodeType.AUS, SteelCodeEdition.EN_1993_1_8_2005, 0, typeof(CodeBridgeAUS), 0.8 * 800e6 * As)]
    // IS 800: min(0.9 fub An, fyb Asb γmb / γm0) / γmb with γmb 1.25, γm0 1.1.
    [InlineData(CodeType.IND, SteelCodeEdition.EN_1993_1_8_2005, 0, typeof(CodeBridgeIND), 0.9 * 800e6 * As / 1.25)]
    // GB 50017: f_t^b 400 MPa for 8.8; BS 5950 (HK): pt 560 MPa; SP 16: Rbt 0.5 Rbun (γc 1.0).
    [InlineData(CodeType.CHINA, SteelCodeEdition.EN_1993_1_8_2005, 0, typeof(CodeBridgeCHN), 400e6 * As)]
    [InlineData(CodeType.HKG, SteelCodeEdition.EN_1993_1_8_2005, 0, typeof(CodeBridgeHKG), 560e6 * As)]
    [InlineData(CodeType.RUS, SteelCodeEdition.EN_1993_1_8_2005, 0, typeof(CodeBridgeRUS), 0.5 * 800e6 * As)]
    public void FactoryGivesEachCodesBridgeAndItsBoltTensionResistance(CodeType code, SteelCodeEdition edition, int checkType, Type bridgeType, double tension)
    {
        ICodeBridge bridge = Bridge(code, edition, checkType);

        Assert.IsType(bridgeType, bridge);
        Assert.Equal(tension, bridge.BoltTensionResistance(M20Bolt(out _)), 6);
    }

    [Fact]
    public void CodesWithoutABridgeAreRefused()
    {
        Assert.Throws<System.Runtime.CompilerServices.SwitchExpressionException>(() => Bridge(CodeType.SIA263));
        // AISC needs an LRFD or ASD edition.
        Assert.Throws<ArgumentOutOfRangeException>(() => Bridge(CodeType.AISC, SteelCodeEdition.EN_1993_1_8_2005));
    }

    [Theory]
    // EN: αv 0.6 (8.8) on As / γM2; preload fub As / γM3 (1.25).
    [InlineData(CodeType.EN, SteelCodeEdition.EN_1993_1_8_2005, 0.6 * 800e6 * As / 1.25, 800e6 * As / 1.25)]
    // AISC LRFD: Fnv 0.450 Fu (threads included) on A, φ 0.75; preload 1.13 Tb (0.7 Fu As) φ 1.0 hf 1.
    [InlineData(CodeType.AISC, SteelCodeEdition.AISC_360_16_LRFD, 0.75 * 0.450 * 800e6 * A, 1.13 * 0.7 * 800e6 * As)]
    // CSA S16: 0.6 φb 0.7 (thread) fub A; preload 0.53 c1 fub A with c1 0.78 (μ 0.3, not A325/A490).
    [InlineData(CodeType.CAN, SteelCodeEdition.EN_1993_1_8_2005, 0.6 * 0.8 * 0.7 * 800e6 * A, 0.53 * 0.78 * 800e6 * A)]
    public void BoltShearResistanceAndPreloadFollowTheCode(CodeType code, SteelCodeEdition edition, double shear, double preload)
    {
        ICodeBridge bridge = Bridge(code, edition);
        BoltData bolt = M20Bolt(out TestConnectorGrid grid);

        Assert.Equal(shear, bridge.BoltShearResistance(bolt, bolt.Connector, grid), 6);
        Assert.Equal(preload, bridge.BoltPreloadForce(bolt, 0.3), 6);
    }

    [Theory]
    // AISC ASD: ACI futa (800 MPa here) or fy (reinforcement) on As, divided by Ω 2.0; shear takes 0.6
    // except for headed studs. CSA S16: tension as the bolt, shear 0.6 φb (0.8) fu As.
    [InlineData(CodeType.AISC, SteelCodeEdition.AISC_360_16_ASD, AnchorType.Circular, 800e6 * As / 2.0, 0.6 * 800e6 * As / 2.0)]
    [InlineData(CodeType.AISC, SteelCodeEdition.AISC_360_16_ASD, AnchorType.HeadedStud, 800e6 * As / 2.0, 800e6 * As / 2.0)]
    [InlineData(CodeType.AISC, SteelCodeEdition.AISC_360_16_ASD, AnchorType.ReinforcementAnchor, 640e6 * As / 2.0, 0.6 * 640e6 * As / 2.0)]
    [InlineData(CodeType.CAN, SteelCodeEdition.EN_1993_1_8_2005, AnchorType.Circular, 0.75 * 0.8 * 800e6 * A, 0.6 * 0.8 * 800e6 * As)]
    public void AnchorTensionAndShearResistanceTakeTheCodeFactors(CodeType code, SteelCodeEdition edition, AnchorType anchorType, double tension, double shear)
    {
        ICodeBridge bridge = Bridge(code, edition);
        BoltData bolt = M20Bolt(out _);
        var anchors = new TestAnchorGrid { Fasteners = { bolt.Connector }, AnchorTypeData = anchorType };

        Assert.Equal(tension, bridge.AnchorTensionResistance(bolt, anchors, bolt.Connector), 6);
        Assert.Equal(shear, bridge.AnchorShearResistance(bolt, bolt.Connector, anchors), 6);
    }

    [Theory]
    // Slip as a force limit: CHN and AUS 0.98 Fpre μ with Uls = 3 FLS / KS; IND Fpre μ / γMf (1.25);
    // HKG Fpre μ; EN leaves the bush as it is.
    [InlineData(CodeType.CHINA, 0.98 * 100e3 * 0.3, 3 * 0.98 * 100e3 * 0.3 / 1e8, 3)]
    [InlineData(CodeType.AUS, 0.98 * 100e3 * 0.3, 3 * 0.98 * 100e3 * 0.3 / 1e8, 3)]
    [InlineData(CodeType.IND, 100e3 * 0.3 / 1.25, 0.0, 2)]
    [InlineData(CodeType.HKG, 100e3 * 0.3, 0.0, 0)]
    [InlineData(CodeType.EN, 0.0, 0.0, 0)]
    public void FrictionDataOfTheBoltBush(CodeType code, double fls, double uls, int mtype)
    {
        var bush = new Bush { Fpre = 100e3, Mu = 0.3, KS = 1e8 };

        Bridge(code).UpdateFrictionData(bush, new MeshSetup { ServiceFactor_Mf = 1.25 });

        Assert.Equal(fls, bush.FLS, 6);
        Assert.Equal(uls, bush.Uls, 12);
        Assert.Equal(mtype, bush.Mtype);
    }

    [Theory]
    // SP 16 fillet weld, Rwf = 0.55 Rwun / 1.25, Rwz = 0.45 Run: √2 min(βf Rwf, βz Rwz) with
    // βf/βz 0.9/1.05 in the flat position, 0.7/1.0 otherwise.
    [InlineData(true, 1.4142135623730951 * 1.05 * 0.45 * 370e6)]
    [InlineData(false, 1.4142135623730951 * 0.7 * 0.55 * 490e6 / 1.25)]
    public void RussianWeldLimitTakesTheWeldingPosition(bool flat, double limit)
    {
        var filler = new WeldingMaterialRUS { WeldingType = WeldingTypeSNIP.ANGLE_WELD_OUTSIDE_AREA, FlatPosition = flat };
        var weld = new Weld { Material = new WeldMaterial { WeldingMaterial = filler } };

        double sigma = Bridge(CodeType.RUS).WeldSigmaLimit(new WeldData { Weld = weld, Fuw = 490e6, ConnectedMatFu = 370e6, Size = 0.005, Length = 0.2 });

        Assert.Equal(limit, sigma, 3);
        weld.Material = new WeldMaterial();
        Assert.Throws<ArgumentException>(() => Bridge(CodeType.RUS).WeldSigmaLimit(new WeldData { Weld = weld, Fuw = 490e6, ConnectedMatFu = 370e6, Size = 0.005, Length = 0.2 }));
    }

    private sealed class Bush : IPBush20
    {
        public double Fpre { get; set; }
        public double Mu { get; set; }
        public double Mmm { get; set; }
        public int Mtype { get; set; }
        public bool Fric { get; set; }
        public double FLS { get; set; }
        public double KS { get; set; }
        public double Uls { get; set; }
    }

    private sealed class MeshSetup : IMeshSetup
    {
        public double ServiceFactor_Mf { get; set; }
    }

    private sealed class WeldMaterial : IOpenWeldMaterial
    {
        public string Name => "weld";
        public IMaterial WeldingMaterial { get; set; }
        public IList<IMaterial> BaseMaterials { get; } = new List<IMaterial>();
        public IList<double> BaseThicknesses { get; } = new List<double>();
    }

    private sealed class Weld : IOpenWeld
    {
        public int UniqueId => 1;
        public string Name => "W1";
        public WeldTypeCode WeldType => default;
        public double Thickness => 0.005;
        public IOpenWeldMaterial Material { get; set; }
    }

    private sealed class WeldData : IWeldData
    {
        public IOpenWeld Weld { get; set; }
        public double Fuw { get; set; }
        public double ConnectedMatFu { get; set; }
        public double Size { get; set; }
        public double Length { get; set; }
        public IEnumerable<IWeldable> ConnectedParts => Array.Empty<IWeldable>();
        public WeldLoadTypeCHN WeldLoadTypeCHN => WeldLoadTypeCHN.Static;
    }
}
