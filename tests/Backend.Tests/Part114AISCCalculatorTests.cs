/*
 * Checks the AISC bolt, weld, slip-resistant bolt, stand-off anchor and shear-lug calculators
 * against inline formulas in both LRFD and ASD. In each test a local Design helper multiplies by φ
 * = 0.75 for LRFD or divides by Ω = 2.0 for ASD, matching the factors in Settings().
 * Single-element calculators are built from a result context, edition and settings, then run
 * through Initialize and ExecuteChecks. The check-calculator and slip tests instead take the
 * settings registered by AddSteelProjectSettings through SteelSettingsProvider. The last test
 * confirms the sub-code factory rejects an EN edition.
 */
using Backend.Tests.ConnectionCheckModel;
using CI.Geometry3D;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.ConnectionBasicTypes.SharedSettings;
using PrideZa.ConnectionBasicTypes.SharedSettings.Extensions;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheck.Detailing;
using PrideZa.SharedSettings.Providers;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using CI.StructModel.CodeEditions;
using CI.StructModel.Libraries.Material.American;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionCheckAISC;
using PrideZa.ConnectionCheckAISC.Calculators_Refactored;
using PrideZa.ConnectionCheckAISC.Calculators_Refactored.Anchor;
using PrideZa.ConnectionCheckAISC.Calculators_Refactored.BasePlateShear;
using PrideZa.ConnectionCheckAISC.Calculators_Refactored.SlipResistantBolt;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using CI.Geometry2D;
using CI.StructModel.Libraries.CrossSection;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// Part 114: the AISC 360 checks of an A325 bolt through two A36 plates, by LRFD and by ASD as the
/// sub-code factory hands them out, against the code's formulas (J3.6, J3.7, J3.10).
/// </summary>
public class Part114AISCCalculatorTests
{
    /// <summary>
    /// fu = 400 MPa gives the expected tear-out, bearing and pull-out of the bolt tests.
    /// </summary>
    private static readonly MatSteelASTM A36 = new() { Name = "A36", fy = 250e6, fu = 400e6, E = 200e9 };

    /// <summary>
    /// φ = 0.75 and Ω = 2.0 for bolts and fillet welds. These are the numbers the local Design
    /// helpers reproduce.
    /// </summary>
    private static SteelUS Settings() => new()
    {
        Calculation = new CalculationUS
        {
            Analysis = new AnalysisUS
            {
                AnalysisGeneral = new AnalysisGeneralUS { DeformationAtBoltHoleAtServiceLoadIsDesignConsideration = true, BaseMetalCapacityAtFusionFace = true },
                CodeFactors = new CodeFactorsUS
                {
                    LRFD = new CodeFactorsLRFDUS { TensileAndShearStrengthBolts = 0.75, CombinedTensileAndShearStrengthBolts = 0.75, BearingAtBoltHoles = 0.75, FilletWelds = 0.75 },
                    ASD = new CodeFactorsASDUS { TensileAndShearStrengthBolts = 2.0, CombinedTensileAndShearStrengthBolts = 2.0, BearingAtBoltHoles = 2.0, FilletWelds = 2.0 },
                },
            },
        },
    };

    /// <summary>
    /// Ab = 314.2 mm². Rows 1 and 2 are above 0.3 in both tension and shear, so they include the
    /// interaction. Row 4 has 20/146.1 = 0.14 &lt; 0.3, so its interaction is 0 and 60/87.7 kN
    /// passes.
    /// </summary>
    [Theory]
    [InlineData(SteelCodeEdition.AISC_360_16_LRFD, 50e3, 40e3, true)]
    [InlineData(SteelCodeEdition.AISC_360_16_ASD, 50e3, 40e3, true)]
    // ASD: 60 kN of shear is over Rn / Ω = 58.4 kN.
    [InlineData(SteelCodeEdition.AISC_360_16_ASD, 20e3, 60e3, false)]
    // LRFD: tension under 0.3 of the resistance skips the interaction.
    [InlineData(SteelCodeEdition.AISC_360_16_LRFD, 20e3, 60e3, true)]
    public void BoltTensionShearBearingAndInteraction(SteelCodeEdition edition, double tension, double shear, bool passes)
    {
        // The expected nominal stresses below are fixed at 620 and 372 MPa. They do not come from
        // the 830 MPa fu passed here.
        var bolt = TestModel.Connector(1, "M20 A325", 0.020, 245e-6, 830e6, 660e6);
        var props = (TestConnectorProperties)bolt.Properties;
        props.GradeName = "A325";
        props.HeadDiameter = 0.030;
        var plates = TestModel.Parts(TestModel.Plate(1, 0.010, A36), TestModel.Plate(2, 0.010, A36));
        var grid = new TestConnectorGrid { Fasteners = { bolt }, ConnectedParts = plates, ShearPlaneThread = true };
        var ctx = new BoltCheckResDataExt();

        var calculator = new BoltCalculatorAISC(ctx, edition, Settings());
        // The two 30 mm values match the 0.030 m used as lc in the expected tear-out.
        calculator.Initialize(bolt, plates, new(1, "LC1"), TestModel.OnePlane(tension, shear), new Matrix44(), grid, new[] { 0.030, 0.030 }, new TestConnectorData());
        calculator.ExecuteChecks();

        bool lrfd = edition.IsLRFD();
        double Design(double rn) => lrfd ? 0.75 * rn : rn / 2.0;
        double ab = Math.PI * 0.020 * 0.020 / 4;
        // LRFD: 146.1 kN tension and 87.7 kN shear. ASD: 97.4 kN and 58.4 kN.
        double rt = Design(620e6 * ab), rv = Design(372e6 * ab);
        // Tear-out 1.2 lc t Fu = 144 kN governs bearing 2.4 d t Fu = 192 kN.
        double rb = Design(1.2 * 0.030 * 0.010 * 400e6);
        double dm = 0.5 * (0.030 + 0.030 * 2 / Math.Sqrt(3));
        // Nominal 0.6·400·π·32.32·10 = 243.7 kN. Divided, that is 182.8 kN for LRFD and 121.8 kN
        // for ASD. Tension therefore stays governed by rt.
        double pullOut = Design(0.6 * 400e6 * Math.PI * dm * 0.010);
        double interaction = 0;
        if (tension / rt >= 0.3 && shear / rv >= 0.3)
        {
            double frv = shear / ab;
            // LRFD row 1: frv = 127.3 MPa gives F'nt = 806 − 282.9 = 523.1 MPa, and 50
            // kN/(0.75·523.1·314.2) = 0.41. ASD row 2 gives F'nt = 381.6 MPa and a ratio of 0.83.
            // Both are capped at 620 MPa.
            double fnt = Math.Min(1.3 * 620e6 - (lrfd ? frv * 620e6 / 0.75 / 372e6 : frv * 620e6 * 2.0 / 372e6), 620e6);
            interaction = tension / (lrfd ? fnt * ab * 0.75 : fnt * ab / 2.0);
        }

        Assert.Equal(rt, ctx.BoltTensionResistance, 6);
        Assert.Equal(rv, ctx.BoltShearResistance, 6);
        Assert.Equal(rb, ctx.BoltBearingResistance, 6);
        Assert.Equal(pullOut, ctx.BoltPunchingResistance, 6);
        Assert.Equal(interaction, ctx.InteractionTensionShear, 9);
        Assert.Equal(new[] { tension / Math.Min(rt, pullOut), shear / rv, shear / rb, interaction }.Max(), ctx.MaxUnityCheck, 9);
        Assert.Equal(passes, ctx.CheckStatus);
    }

    [Fact]
    public void Check_calculator_runs_the_bolts_of_every_load_case_and_keeps_the_worst_by_id()
    {
        // The steel settings as the API registers them (factory values of the US root).
        using var services = new ServiceCollection().AddSteelProjectSettings().BuildServiceProvider();
        // Uses the registered AISC steel settings rather than the local Settings().
        var steel = new SteelSettingsProvider(new SharedSettingsServiceProvider(services), CodeType.AISC);
        var calculator = new CheckCalculatorAISC(new CodeEditionData { SteelEdition = SteelCodeEdition.AISC_360_16_LRFD }, steel, new DetailingConstraintsAISC(steel.Get<SteelUS>()));

        var bolt = TestModel.Connector(7, "M20 A325", 0.020, 245e-6, 830e6, 660e6);
        ((TestConnectorProperties)bolt.Properties).GradeName = "A325";
        ((TestConnectorProperties)bolt.Properties).HeadDiameter = 0.030;
        var p1 = TestModel.Plate(1, 0.010, A36);
        var p2 = TestModel.Plate(2, 0.010, A36);
        var data = new TestConnectorData { Grids = new[] { new TestConnectorGrid { Fasteners = { bolt }, ConnectedParts = TestModel.Parts(p1, p2) } } };
        // The local system, bearing geometry and forces are all keyed by bolt id 7.
        data.BoltsLCS[7] = new Matrix44();
        var bearing = new BearingGeometryData();
        bearing.BoltsBearingGeometry[7] = new[] { p1, p2 }.Select(p => new BoltBearingGeometry { RelatedPlate = p, BoltEdgeDist_e1 = 0.040, BoltInterDist_p1 = 0.070, HoleDiameter = 0.022 }).ToList();
        var loads = new ConnectorLoadData { LoadCases = new Dictionary<int, string> { [1] = "LC1", [2] = "LC2" } };
        // The 400 kN shear of LC2 is far above the LRFD shear resistance, so LC2 fails while LC1
        // passes.
        foreach (var (lc, shear) in new[] { (1, 20e3), (2, 400e3) })
        {
            loads.BoltInternalForcesLoadCases[lc] = new BoltInternalForces { BoltsForces = new Dictionary<int, BoltInternalForcesShearPlanes> { [7] = TestModel.OnePlane(0, shear) } };
            // Both load cases share one bearing-geometry instance.
            loads.BearingGeometryDataByLoadCaseID[lc] = bearing;
        }

        var results = calculator.CheckBolts(data, loads, null);

        var result = Assert.IsType<BoltCheckResDataExt>(Assert.Single(results).Value);
        // Only one result is kept per bolt id. It is the failing LC2, not the first load case.
        Assert.Equal((7, 2, false), (results.Keys.Single(), result.LoadCaseId, result.CheckStatus));
        // The data holds no pins, so there are no pin results.
        Assert.Empty(calculator.CheckPins(data, loads));
        var missing = new ConnectorLoadData { LoadCases = new Dictionary<int, string> { [3] = "LC3" } };
        // LC3 has no entry in the force or bearing dictionaries, and CheckBolts lets the lookup
        // exception surface.
        Assert.Throws<KeyNotFoundException>(() => calculator.CheckBolts(data, missing, null));
    }

    /// <summary>
    /// LRFD: filler 0.75·0.6·413e6·1e-4 = 18.6 kN. Element 1 carries 10 kN (ratio 0.54); element 2
    /// carries 12 kN against 1.5·18.6 kN (ratio 0.43). ASD: 20 kN against 12.4 kN gives 1.61 and
    /// fails.
    /// </summary>
    [Theory]
    [InlineData(SteelCodeEdition.AISC_360_16_LRFD, 100e6, true)]
    [InlineData(SteelCodeEdition.AISC_360_16_ASD, 200e6, false)]
    public void FilletWeldTakesTheElementOfHighestRatioWithTheDirectionalIncreaseAndTheBaseMetal(SteelCodeEdition edition, double tauAlong, bool passes)
    {
        // E60 filler (413 MPa) weaker than the Gr 50 plates (450 MPa): the filler governs.
        var gr50 = new MatSteelASTM { Name = "A572 Gr50", fy = 345e6, fu = 450e6, E = 200e9 };
        var weld = new TestWeld
        {
            UniqueId = 3,
            Thickness = 0.005,
            Material = new TestWeldMaterial { WeldingMaterial = new WeldingMaterialAISC { Name = "E60", fu = 413e6 }, BaseMaterials = { gr50, gr50 }, BaseThicknesses = { 0.010, 0.010 } },
        };
        // Element 1 is loaded along the weld (θ = 0), element 2 across it (θ = 90°, strength × 1.5): the
        // second carries more force but the first has the higher ratio to its strength.
        var stresses = new WeldStressValuesElements
        {
            [1] = new WeldStressValuesElement { Taux = tauAlong, ElementArea = 1e-4 },
            [2] = new WeldStressValuesElement { SigmaPerpendicular = 1.2 * tauAlong, ElementArea = 1e-4 },
        };
        var ctx = new WeldCheckResDataExt();

        var calculator = new WeldCalculatorAISC(ctx, edition, Settings());
        calculator.Initialize(weld, stresses, new(1, "LC1"));
        calculator.ExecuteChecks();

        double Design(double rn) => edition.IsLRFD() ? 0.75 * rn : rn / 2.0;
        // Stress times the 1e-4 m² element area gives element 1's force, which is the one expected
        // as Fn.
        double force = tauAlong * 1e-4;
        double weldResistance = Design(0.6 * 413e6 * 1e-4);
        // Base metal: 0.6·450e6·1e-4·√2 = 38.2 kN nominal, which is 28.6 kN for LRFD and 19.1 kN
        // for ASD. Only its value is asserted; the unity check uses the filler.
        double baseMetal = Design(0.6 * 450e6 * 1e-4 * Math.Sqrt(2));
        // The reported force and θ = 0 come from element 1, the element with the higher ratio.
        Assert.Equal((force, 0.0), (ctx.Fn, ctx.ThetaWeld));
        Assert.Equal(weldResistance, ctx.WeldResistance, 6);
        Assert.Equal(baseMetal, ctx.BaseMetalResistance, 6);
        Assert.Equal(force / weldResistance, ctx.MaxUnityCheck, 9);
        Assert.Equal(passes, ctx.CheckStatus);
    }

    [Fact]
    public void Weld_of_a_load_case_without_force_takes_an_element_with_zero_force_and_the_full_length()
    {
        var weld = new TestWeld
        {
            UniqueId = 4,
            Thickness = 0.005,
            Material = new TestWeldMaterial { WeldingMaterial = new WeldingMaterialAISC { Name = "E70", fu = 482e6 }, BaseMaterials = { A36, A36 }, BaseThicknesses = { 0.010, 0.010 } },
        };
        // Both elements carry no stress, only the 1e-4 m² area.
        var stresses = new WeldStressValuesElements { [1] = new WeldStressValuesElement { ElementArea = 1e-4 }, [2] = new WeldStressValuesElement { ElementArea = 1e-4 } };
        var ctx = new WeldCheckResDataExt();

        var calculator = new WeldCalculatorAISC(ctx, SteelCodeEdition.AISC_360_16_LRFD, Settings());
        calculator.Initialize(weld, stresses, new(1, "LC1"));
        calculator.ExecuteChecks();

        // Length is the summed area over the 5 mm thickness: 2·1e-4/0.005 = 0.04 m. Zero force
        // gives a zero ratio and a pass.
        Assert.Equal((0.0, 2 * 1e-4 / 0.005, 0.0, true), (ctx.Fn, ctx.Length, ctx.MaxUnityCheck, ctx.CheckStatus));
    }

    [Theory]
    [InlineData(SteelCodeEdition.AISC_360_16_LRFD)]
    [InlineData(SteelCodeEdition.AISC_360_16_ASD)]
    public void Slip_resistance_of_a_bolt_pulled_over_its_pretension_is_zero(SteelCodeEdition edition)
    {
        using var services = new ServiceCollection().AddSteelProjectSettings().BuildServiceProvider();
        var steel = new SteelSettingsProvider(new SharedSettingsServiceProvider(services), CodeType.AISC).Get<SteelUS>();
        var bolt = TestModel.Connector(1, "M20 A325", 0.020, 245e-6, 830e6, 660e6);
        ((TestConnectorProperties)bolt.Properties).GradeName = "A325";
        ((TestConnectorProperties)bolt.Properties).HeadDiameter = 0.030;
        var plates = TestModel.Parts(TestModel.Plate(1, 0.010, A36), TestModel.Plate(2, 0.010, A36));
        var ctx = new PreloadedBoltCheckResDataExt();

        // Du Tb = 1.13 · 0.7 · 830 MPa · 245 mm² = 161 kN: 200 kN of tension leaves ksc = 1 - T / (Du Tb) (LRFD)
        // and 1 - 1.5 T / (Du Tb) (ASD) below zero.
        var calculator = new SlipResistantBoltCalculatorAISC(ctx, edition, steel);
        // The grid has no slotted holes, and the final list is empty.
        calculator.Initialize(bolt, plates, new(1, "LC1"), TestModel.OnePlane(200e3, 10e3), new TestConnectorGrid { Fasteners = { bolt }, ConnectedParts = plates }, new List<int>());
        calculator.ExecuteChecks();

        // Because ksc is negative, the expected ksc and the shear resistance are clamped to 0. The
        // 10 kN of shear over a zero resistance then gives an infinite ratio.
        Assert.Equal((0.0, 0.0, double.PositiveInfinity, false), (ctx.CoeffKsc, ctx.BoltShearResistance, ctx.UnityCheckShear, ctx.CheckStatus));
    }

    [Theory]
    [InlineData(SteelCodeEdition.AISC_360_16_LRFD)]
    [InlineData(SteelCodeEdition.AISC_360_16_ASD)]
    public void Slender_stand_off_anchor_in_compression_takes_the_elastic_buckling_stress(SteelCodeEdition edition)
    {
        // M12 rod (84.3 mm² at the thread, Fy 640 MPa) under a 20 mm plate on 150 mm of nuts:
        // Lc = 2 · (10 + 150 + 6) mm = 332 mm, r = d / 4 = 2.59 mm, Lc / r = 128 > 4.71 √(E / Fy) = 83.
        double area = 84.3e-6, lc = 2 * (0.010 + 0.150 + 0.006);
        // The context is pre-filled instead of being run through an anchor calculator. √(4·84.3/π)
        // = 10.36 mm is the thread diameter, which gives r = 2.59 mm.
        var ctx = new AnchorCheckResDataExt { BasePlateTh = 0.020, BasePlateContactTh = 0.150, ConnectorDiameter = 0.012, AnchorAreaRedByThread = area, AnchorDiamRedByThread = Math.Sqrt(4 * area / Math.PI), ConnectorE = 200e9, ConnectorFy = 640e6 };
        // Picks the LRFD or ASD sub-code implementation directly, outside the factory.
        IStandOffAnchorSubcodeChecksAISC checks = edition.IsLRFD() ? new StandOffAnchorChecksLRFD() : new StandOffAnchorChecksASD();

        // The coefficients are read from the local Settings() before the capacity call. The
        // expected resistance then carries that φ = 0.75 or Ω = 2.0.
        checks.GetCoefficients(ctx, Settings());
        checks.StandOffCompressionCapacity(ctx);

        // Fe = π²·200e9/128.2² = 120.1 MPa. Fcr = 0.877·Fe = 105.3 MPa, which gives 6.66 kN for
        // LRFD and 4.44 kN for ASD.
        double fe = Math.PI * Math.PI * 200e9 / Math.Pow(lc / (ctx.AnchorDiamRedByThread / 4), 2);
        // Compared to 3 decimals in Pa.
        Assert.Equal(0.877 * fe, ctx.Fcr, 3);
        Assert.Equal(edition.IsLRFD() ? 0.75 * 0.877 * fe * area : 0.877 * fe * area / 2.0, ctx.CompressionResistance, 6);
    }

    [Fact]
    public void Shear_lug_bearing_width_does_not_depend_on_where_the_base_plate_stands()
    {
        // A 200 × 20 mm lug, 150 mm deep, at the middle of a 2 × 2 m block whose corner is the global origin;
        // the shear pushes along Y, so the 200 mm face bears.
        var outline = GeomOperation.GetPolylineFromPointList(new List<IPoint3D> { new Point3D(0, 0, 0), new Point3D(2, 0, 0), new Point3D(2, 2, 0), new Point3D(0, 2, 0) }, true);
        var block = new Block { Geometry = new Region3D { Outline = outline }, Material = new MatConcreteACI { Fcc = 30e6 } };
        var section = new CrossSection();
        // The rectangle is 0.200 × 0.020 m. The 200 mm side is the face expected to bear under
        // shear along Y.
        section.Components.Items.Add(new CssComponent(new Rectangle2D(0.200, 0.020), null));
        var lug = new ShearLug { CrossSection = section, Length = 0.150 };
        var grid = new TestAnchorGrid { BasePlate = TestModel.Plate(1, 0.020, A36), ConcreteBlock = block, ShearForceTransfer = SyneLin.Connections.Data.ShearForceTransferMethod.ShearLug };
        // The base plate stands at the block's middle, (1, 1, 0). The test expects a bearing width
        // that does not depend on this position.
        grid.LCS.Origin = new Point3D(1, 1, 0);
        var ctx = new BasePlateShearCheckResDataExt { PhiBr = BasePlateShearChecksLRFD.PhiShearLugBearing, PhiS = BasePlateShearChecksLRFD.PhiShearLugBreakout, V = 100e3 };

        var decorator = new ShearIronCalculationDecoratorLRFD(ctx);
        // The segment projection areas come from the breakout-area calculator on the same lug,
        // grid and block.
        decorator.Initialize(lug, new Vector3D(0, 100e3, 0), grid, new Dictionary<int, BoltInternalForcesShearPlanes>(), new ShearLugShearBreakoutAreaCalculator(lug, grid, block).GetSegmentProjectionAreas());
        decorator.ExecuteChecks();

        // 0.200·0.150 = 0.03 m².
        Assert.Equal(0.200 * 0.150, ctx.ShearLugProjectionArea, 9);
        // 0.6·1.3·30 MPa·0.03 m² = 702 kN.
        Assert.Equal(0.6 * 1.3 * 30e6 * 0.200 * 0.150, ctx.Pbr, 3);
    }

    /// <summary>
    /// A minimal shear lug: id 1, no rotation, with the cross-section and length set through init.
    /// </summary>
    private sealed class ShearLug : IShearIron
    {
        public int UniqueId => 1;
        public ICrossSection CrossSection { get; init; }
        public double Length { get; init; }
        public double Rotation => 0;
    }

    /// <summary>
    /// A minimal concrete block, 0.6 m deep, with one surface. Every surface index returns the
    /// block's own LCS.
    /// </summary>
    private sealed class Block : IConcreteBlock
    {
        public int UniqueId => 1;
        public int Id => UniqueId;
        public string Name => "CB1";
        public int OperationId => 0;
        public int OperationSubId => 0;
        public bool IsValidForAnalysis => true;
        public object Parameters => null;
        public IRegion3D Geometry { get; init; }
        public IMatrix44 LCS { get; } = new Matrix44();
        public double Depth => 0.6;
        public CI.StructModel.Libraries.Material.IMatConcrete Material { get; init; }
        public int GetSurfaceCount() => 1;
        public IMatrix44 GetSelectedSurfaceLCS(int surfaceIndex) => LCS;
    }

    [Fact]
    public void Sub_code_factory_refuses_a_non_AISC_edition()
    {
        // An EN edition passed to the AISC factory is expected to throw InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => AiscSubcodeChecksFactory.GetChecks<IBoltSubcodeChecksAISC>(SteelCodeEdition.EN_1993_1_8_2005));
    }
}
