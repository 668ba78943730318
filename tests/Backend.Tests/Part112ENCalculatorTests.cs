/*
 * Checks the EN calculators for bolts, preloaded bolts, anchors, pins, welds and concrete blocks
 * by recomputing each resistance inline and comparing it with what the calculator writes into its
 * result object. Each test builds a small model from the TestModel helpers and creates a fresh
 * result context. It hands that context and Settings() to a calculator, calls Initialize and then
 * ExecuteChecks, and reads the figures back from the context. The expected values use the partial
 * factors held in Settings(), so changing a factor there moves both the calculator's result and
 * the inline formula.
 */
using Backend.Tests.ConnectionCheckModel;
using CI.Geometry3D;
using CI.StructModel.CodeEditions;
using CI.StructModel.Libraries.Material.ECEN;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheck.Common;
using PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates;
using PrideZa.ConnectionCheck.GeometricCalculations.ConcreteBlockAnchorsGeometryCalculator;
using PrideZa.ConnectionCheckEN.Calculators;
using PrideZa.ConnectionCheckEN.Calculators.Anchors;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// Part 112: the EN (EN 1993-1-8, EN 1992-4) checks of an M20 bolt through two S355 plates (both
/// editions), a preloaded bolt, a straight anchor in tension, a pin through three plates, a weld by
/// each resistance method and the concrete under a base plate, against the code's formulas.
/// </summary>
public class Part112ENCalculatorTests
{
    /// <summary>
    /// Load case id 1 named "LC1", passed to every Initialize call in this class.
    /// </summary>
    private static readonly KeyValuePair<int, string> Lc1 = new(1, "LC1");

    /// <summary>
    /// Strengths are in Pa. fu = 510 MPa feeds every expected bearing, punching and weld resistance
    /// below.
    /// </summary>
    private static readonly MatSteelECEN S355 = new() { Name = "S355", fy = 355e6, fu = 510e6, E = 210e9 };

    /// <summary>
    /// Used only for the pin test: its fy = 235 MPa gives the pin's bearing resistance.
    /// </summary>
    private static readonly MatSteelECEN S235 = new() { Name = "S235", fy = 235e6, fu = 360e6, E = 210e9 };

    /// <summary>
    /// Returns a new object on each call, so no two calculators share an instance. The values
    /// traced below are γM2 = γM3 = 1.25 (the /1.25 in the bolt and weld formulas), γC = 1.5 with
    /// γInst = 1 (the /1.5 in the cone and concrete tests), k = 0.7 (preload), βj = 0.67, friction
    /// 0.3 and 0.85 for anchors with cut threads.
    /// </summary>
    private static SteelEN Settings() => new()
    {
        Calculation = new CalculationEN
        {
            Analysis = new AnalysisEN
            {
                CodeFactors = new CodeFactorsEN { GammaM0 = 1.0, GammaM2 = 1.25, GammaM3 = 1.25, GammaMu = 1.1, GammaMfi = 1.0, GammaC = 1.5, GammaInst = 1.0 },
                AnalysisGeneral = new AnalysisGeneralEN { PretensionForceFactorK = 0.7, ConcreteBreakoutResistance = ConeBreakoutCheckType.TensionConeFailure },
                ConcreteBlock = new ConcreteBlockEN { AlphaCc = 1.0, JointCoefficientBettaj = 0.67, CrackedConcrete = true },
            },
            Checks = new ChecksEN { ApplyBetapInfluenceInFvRd = true, DecreasingNRdsOfAnchorsCutThread = 0.85 },
        },
        CalculationCommon = new CalculationCommon { Analysis = new AnalysisCommon { AnalysisGeneral = new AnalysisGeneralCommon { FrictionCoefficientInSlipResistance = 0.3 } } },
    };

    /// <summary>
    /// Builds the connector with id 1, d = 0.020 m, tensile stress area 245 mm² and the given fu
    /// and fy. The 30 mm head diameter is what sets dm in the punching resistance.
    /// </summary>
    private static TestConnector Bolt(string assembly, double fu, double fy)
    {
        var bolt = TestModel.Connector(1, assembly, 0.020, 245e-6, fu, fy);
        ((TestConnectorProperties)bolt.Properties).HeadDiameter = 0.030;
        return bolt;
    }

    /// <summary>
    /// Ft,Rd = 0.9·800·245/1.25 = 141.1 kN. The 150 kN row fails on tension, since Bp,Rd ≈ 248.6 kN
    /// is larger. Fv,Rd = 120.6 kN.
    /// </summary>
    [Theory]
    [InlineData(SteelCodeEdition.EN_1993_1_8_2005, 30e3, 40e3, true)]
    [InlineData(SteelCodeEdition.EN_1993_1_8_2005, 150e3, 10e3, false)]
    // 2005: αb = e1 / 3d0 and k1 = 2.8 e2 / d0 − 1.7 make bearing govern and fail.
    [InlineData(SteelCodeEdition.EN_1993_1_8_2005, 0.0, 110e3, false)]
    // 2021: αb = e1 / d0 without k1, the same bolt passes.
    [InlineData(SteelCodeEdition.EN_1993_1_8_2021, 0.0, 110e3, true)]
    public void BoltTensionShearBearingPunchingAndInteraction(SteelCodeEdition edition, double tension, double shear, bool passes)
    {
        var bolt = Bolt("M20 8.8", 800e6, 640e6);
        var p1 = TestModel.Plate(1, 0.010, S355);
        var p2 = TestModel.Plate(2, 0.010, S355);
        var plates = TestModel.Parts(p1, p2);
        var grid = new TestConnectorGrid { Fasteners = { bolt }, ConnectedParts = plates };
        // One bearing record per plate, all lengths in m: e1 40, p1 70, e2 30, p2 60 and hole d0
        // 22 mm.
        var bearing = new[] { p1, p2 }.Select(p => new BoltBearingGeometry { RelatedPlate = p, BoltEdgeDist_e1 = 0.040, BoltInterDist_p1 = 0.070, BoltEdgeDist_e2 = 0.030, BoltInterDist_p2 = 0.060, HoleDiameter = 0.022 }).ToList();
        var ctx = new BoltCheckResDataExt();

        // The edition is the only input that differs between the 2005 and 2021 rows, and it alone
        // switches αb and k1.
        var calculator = new BoltCalculatorEN(ctx, Settings(), new CodeEditionData { SteelEdition = edition });
        calculator.Initialize(bolt, plates, Lc1, TestModel.OnePlane(tension, shear), new Matrix44(), grid, bearing, false, new TestConnectorData());
        calculator.ExecuteChecks();

        // Selects the 2005 expressions for αb and k1 in the expected values below.
        bool first = edition == SteelCodeEdition.EN_1993_1_8_2005;
        double ft = 0.9 * 800e6 * 245e-6 / 1.25;
        double fv = 0.6 * 800e6 * Math.PI * 0.010 * 0.010 / 1.25;
        // 2005: 0.040/(3·0.022) = 0.606. 2021: 0.040/0.022 = 1.818.
        double alphaB = first ? 0.040 / 3 / 0.022 : 0.040 / 0.022;
        // 2005: 2.8·30/22 − 1.7 = 2.118. For 2021 the expectation carries no k1, so the factor is
        // 1.
        double k1 = first ? 2.8 * 0.030 / 0.022 - 1.7 : 1.0;
        // 2005: 2.118·0.606·510e6·0.020·0.010/1.25 = 104.8 kN, under the 110 kN shear, so the row
        // fails. 2021: 1.818·102 kN/1.25 = 148.4 kN, so the row passes.
        double fb = k1 * alphaB * 510e6 * 0.020 * 0.010 / 1.25;
        // The mean of the 30 mm head and 30·2/√3 = 34.64 mm gives dm = 32.32 mm.
        double dm = 0.5 * (0.030 + 0.030 * 2 / Math.Sqrt(3));
        // Bp,Rd = 0.6·π·0.03232·0.010·510e6/1.25 ≈ 248.6 kN.
        double bp = 0.6 * Math.PI * dm * 0.010 * 510e6 / 1.25;
        // First row: 40/120.6 + 30/(1.4·141.1) = 0.33 + 0.15 = 0.48.
        double interaction = shear / fv + tension / (1.4 * ft);

        Assert.Equal(ft, ctx.BoltTensionResistance, 6);
        Assert.Equal(fv, ctx.BoltShearResistance, 6);
        Assert.Equal(alphaB, ctx.BoltBearingResistanceParametersEN.AlphaB, 9);
        Assert.Equal(fb, ctx.BoltBearingResistance, 6);
        Assert.Equal(bp, ctx.BoltPunchingResistance, 6);
        Assert.Equal(interaction, ctx.InteractionTensionShear, 9);
        // The tension ratio uses the smaller of Ft,Rd and Bp,Rd, which is 141.1 kN here. The
        // reported unity check is the largest of the four ratios.
        Assert.Equal(new[] { tension / Math.Min(ft, bp), shear / fv, shear / fb, interaction }.Max(), ctx.MaxUnityCheck, 9);
        Assert.Equal(passes, ctx.CheckStatus);
    }

    /// <summary>
    /// Preload Fp,C = 0.7·1000·245 = 171.5 kN, which gives a slip resistance of 0.3·171.5/1.25 =
    /// 41.2 kN. 50 kN of tension drops it to 31.6 kN, and the slot factor 0.85 drops it to 35.0 kN.
    /// Either way the 40 kN shear then fails.
    /// </summary>
    [Theory]
    [InlineData(0.0, 40e3, false, true)]
    [InlineData(50e3, 40e3, false, false)]
    [InlineData(0.0, 40e3, true, false)]
    public void PreloadedBoltSlipFallsWithTensionAndInSlots(double tension, double shear, bool slotted, bool passes)
    {
        // Grade 10.9 values: fub = 1000 MPa, fyb = 900 MPa.
        var bolt = Bolt("M20 10.9", 1000e6, 900e6);
        if (slotted)
        {
            // Puts a slotted hole with size factor 1.5 in plate 1. The expected slip then takes ks
            // = 0.85.
            bolt.Slots[1] = new TestSlottedHole { PlateId = 1, SizeFactor = 1.5 };
        }

        var ctx = new PreloadedBoltCheckResDataExt();

        // Unlike BoltCalculatorEN, this calculator is built without edition data.
        var calculator = new PreBoltCalculatorEN(ctx, Settings());
        calculator.Initialize(bolt, TestModel.Parts(TestModel.Plate(1, 0.010, S355), TestModel.Plate(2, 0.010, S355)), Lc1, TestModel.OnePlane(tension, shear), false);
        calculator.ExecuteChecks();

        // Fp,C = 0.7 fub As; Fs,Rd = ks n μ (Fp,C − 0.8 Ft,Ed) / γM3 with ks 0.85 in a slot.
        double preload = 0.7 * 1000e6 * 245e-6;
        // Unslotted with no tension: 1.0·0.3·171500/1.25 = 41160 N, so 40 kN gives 0.97 and
        // passes.
        double slip = (slotted ? 0.85 : 1.0) * 0.3 * (preload - 0.8 * tension) / 1.25;
        Assert.Equal(preload, ctx.BoltPreloadingForce, 6);
        Assert.Equal(slip, ctx.BoltShearResistance, 6);
        // The tension ratio is taken against 0.9·1000e6·245e-6/1.25 = 176.4 kN.
        Assert.Equal(Math.Max(shear / slip, tension / (0.9 * 1000e6 * 245e-6 / 1.25)), ctx.MaxUnityCheck, 9);
        Assert.Equal(passes, ctx.CheckStatus);
    }

    [Fact]
    public void ThinPlateWithoutBearingGeometryIsLeftOutOfBearingAndThinPlateRules()
    {
        var bolt = Bolt("M20 8.8", 800e6, 640e6);
        var p1 = TestModel.Plate(1, 0.010, S355);
        // This 2 mm plate is flagged as thin, but it has no bearing record.
        var thin = TestModel.Plate(2, 0.002, S355);
        var plates = TestModel.Parts(p1, thin);
        var grid = new TestConnectorGrid { Fasteners = { bolt }, ConnectedParts = plates };
        // Only p1 has bearing geometry, so the 2 mm plate gets neither a bearing check nor a
        // thin-plate validity entry.
        var bearing = new List<BoltBearingGeometry> { new() { RelatedPlate = p1, BoltEdgeDist_e1 = 0.040, BoltInterDist_p1 = 0.070, BoltEdgeDist_e2 = 0.030, BoltInterDist_p2 = 0.060, HoleDiameter = 0.022 } };
        var ctx = new BoltCheckResDataExt();

        var calculator = new BoltCalculatorEN(ctx, Settings(), new CodeEditionData { SteelEdition = SteelCodeEdition.EN_1993_1_8_2005 });
        calculator.Initialize(bolt, plates, Lc1, TestModel.OnePlane(0.0, 40e3), new Matrix44(), grid, bearing, false, new TestConnectorData());
        calculator.ExecuteChecks();

        // Only the plate with bearing geometry is checked in bearing (as in the test above).
        double fb = (2.8 * 0.030 / 0.022 - 1.7) * (0.040 / 3 / 0.022) * 510e6 * 0.020 * 0.010 / 1.25;
        // This is the same 104.8 kN as the 2005 rows above, so the thin plate adds no smaller
        // bearing value.
        Assert.Equal(fb, ctx.BoltBearingResistance, 6);
        Assert.True(ctx.IsAnyThinPlateInConnectedPlates);
        // Even with a thin plate present, the validity list stays empty because that plate had no
        // bearing geometry.
        Assert.Empty(ctx.ThinPlatesValidityEN);
    }

    /// <summary>
    /// NRd,s = 0.85·500·245/2 = 52.1 kN, so 40 kN passes and 60 kN fails. In the last row ψs,N =
    /// 0.8 and Ac,N/Ac,N0 = 0.24/0.36, which gives a cone of 38.7 kN. 45 kN on that cone gives 1.16
    /// and fails.
    /// </summary>
    [Theory]
    // Far from the edges: NRd,s = 0.85 fu As / γMs (γMs = 1.2 fu / fy = 2) governs.
    [InlineData(40e3, 0.5, 0.36, true)]
    [InlineData(60e3, 0.5, 0.36, false)]
    // 0.1 m from an edge (under 1.5 hef) the cone governs: ψs,N = 0.7 + 0.3 c / 1.5 hef, Ac,N cut.
    [InlineData(45e3, 0.1, 0.24, false)]
    public void StraightAnchorSteelTensionAndConeBreakout(double tension, double caMin, double anc, bool passes)
    {
        // With fu = 500 MPa and fy = 300 MPa, γMs = 1.2·500/300 = 2.0. That is the divisor in the
        // expected steel resistance.
        var anchor = TestModel.Connector(5, "M20 5.6", 0.020, 245e-6, 500e6, 300e6);
        var block = new TestConcreteBlock { UniqueId = 3, Material = new MatConcreteECEN { Fck = 25e6 } };
        var grid = new TestAnchorGrid { AnchorTypeData = AnchorType.Straight, Fasteners = { anchor }, BasePlate = TestModel.Plate(10, 0.020, S355), ConcreteBlock = block };
        var grids = new[] { grid };
        // The anchor id 5 in the list matches the connector above. Anc is supplied directly
        // instead of being computed from the block.
        var geometry = new AnchorGeometryData { ListOfAncAnchorIDs = new List<int> { 5 }, Heff = 0.2, DefaultHeff = 0.2, CaMin = caMin, Ft = tension, Anc = anc };
        var ctx = new AnchorCheckResDataExt();

        // The factory gets a default CodeEditionData.
        var calculator = new AnchorCalculatorEN(ctx, Settings(), new AnchorageTypeFactory(CodeType.EN, new CodeEditionData()));
        calculator.Initialize(anchor, grid, TestModel.Parts(grid.BasePlate), new List<BoltBearingGeometry>(), Lc1, TestModel.OnePlane(tension, 0.0), null, geometry, true,
            new ConcreteBlockStressData(), new ConcreteBlockAnchorsGeometryCalculator(grids), new AnchorsInteractionBetweenBasePlates(grids));
        calculator.ExecuteChecks();

        // NRk,c = k1 sqrt(fck) hef^1.5 (7.7 cracked, MPa and mm) · Ac,N / Ac,N0 · ψs,N; γMc = γc γinst.
        double steel = 0.85 * 500e6 * 245e-6 / 2.0;
        // With caMin = 0.5, 0.7 + 0.3·0.5/0.3 = 1.2, which is capped at 1. With caMin = 0.1 the
        // value is 0.8.
        double psiS = Math.Min(0.7 + 0.3 * caMin / (1.5 * 0.2), 1.0);
        // Here 5.0 is √25 MPa, 200 is hef in mm (so the result is in N), and 9·0.2² = 0.36 m² is
        // Ac,N0. The far case gives 108.9 kN·1·1/1.5 = 72.6 kN, which is above the steel value, so
        // steel governs.
        double cone = 7.7 * 5.0 * Math.Pow(200, 1.5) * anc / (9 * 0.2 * 0.2) * psiS / 1.5;
        Assert.Equal(steel, ctx.BoltTensionResistance, 6);
        Assert.Equal(cone, ctx.ConeBreakoutResistance, 6);
        Assert.Equal(Math.Max(tension / steel, tension / cone), ctx.MaxUnityCheck, 9);
        Assert.Equal(passes, ctx.CheckStatus);
    }

    [Theory]
    [InlineData(false, true)]
    // A replaceable pin also takes the serviceability limits: 0.6 t d fy / γM6,ser in bearing fails.
    [InlineData(true, false)]
    public void PinShearBearingBendingAndReplaceablePin(bool replaceable, bool passes)
    {
        // Pin of 30 mm diameter. Its own fu = 510 MPa gives the shear resistance and fy = 355 MPa
        // the bending resistance. The plates' S235 gives the bearing resistance.
        var pin = TestModel.Connector(7, "P30", 0.030, 561e-6, 510e6, 355e6);
        var grid = new TestPinGrid
        {
            Fasteners = { pin },
            ConnectedParts = TestModel.Parts(TestModel.Plate(1, 0.010, S235), TestModel.Plate(2, 0.015, S235), TestModel.Plate(3, 0.010, S235)),
            IsReplaceablePin = replaceable,
        };
        // The outer plates bear 50 kN each, the middle one 100 kN; the pin's end sections bend by 500 N·m.
        var planes = new BoltInternalForcesShearPlanes { new(0.0, 50e3, 0.0), new(0.0, -50e3, 0.0) };
        // Six section rows, of which only the first has moments: components 300 and 400 N·m, whose
        // resultant is √(300² + 400²) = 500 N·m.
        float[][] sections = Enumerable.Range(0, 6).Select(i => new float[] { 0, 0, 0, 0, i == 0 ? 300f : 0f, i == 0 ? 400f : 0f }).ToArray();
        var ctx = new PinCheckResDataExt();

        var calculator = new PinCalculatorEN(ctx, Settings());
        // The section moments are keyed by pin id 7's load case, 1.
        calculator.Initialize(pin, Lc1, planes, new Dictionary<int, float[][]> { [1] = sections });
        // This calculator takes the grid at ExecuteChecks rather than at Initialize.
        calculator.ExecuteChecks(grid);

        // Shear on the full pin area π·0.015² m²: 0.6·π·0.015²·510e6/1.25 = 173.0 kN.
        double shearRes = 0.6 * Math.PI * 0.015 * 0.015 * 510e6 / 1.25;
        // The thinnest-governing middle plate: 0.015·0.030·235e6 = 105.75 kN. No γ divides it,
        // since γM0 = 1.
        double baseBearing = 0.015 * 0.030 * 235e6;
        // 1.5·π·0.03³/32·355e6 = 1411.5 N·m.
        double bendingRes = 1.5 * Math.PI * Math.Pow(0.030, 3) / 32 * 355e6;
        Assert.Equal(shearRes, ctx.PinShearResistance, 6);
        Assert.Equal(1.5 * baseBearing, ctx.PinBearingResistance, 6);
        Assert.Equal(100e3 / (1.5 * baseBearing), ctx.UnityCheckPinBearing, 9);
        Assert.Equal(bendingRes, ctx.PinBendingResistance, 6);
        // (500/1411.5)² + (50/173.0)² = 0.125 + 0.084 = 0.21.
        Assert.Equal(Math.Pow(500 / bendingRes, 2) + Math.Pow(50e3 / shearRes, 2), ctx.UnityCheckPinCombinedShearAndBending, 9);
        // A replaceable pin is checked against 0.6·105.75 = 63.45 kN, and 100/63.45 = 1.58 fails.
        // Otherwise the ratio is 100/158.6 = 0.63.
        Assert.Equal(replaceable ? 100e3 / (0.6 * baseBearing) : 100e3 / (1.5 * baseBearing), ctx.UnityCheckPinBearingDecisive, 9);
        Assert.Equal(passes, ctx.CheckStatus);
    }

    /// <summary>
    /// 510/(0.9·1.25) = 453.3 MPa, so 400 passes and 480 fails. The alternative method gives (127.5
    /// + 420)/(0.85·1.25) = 515.3 MPa, so 480 passes. The butt weld gives 510/1.25 = 408 MPa, so
    /// 380 passes.
    /// </summary>
    [Theory]
    // Standard (fillet, 2005): fu / (βw γM2) with βw 0.9 for S355; the filler is stronger, the base governs.
    [InlineData(WeldTypeCode.Fillet, false, 400e6, 510e6 / (0.9 * 1.25), WeldResistanceMethodEN.StandardWeldMethod, true)]
    [InlineData(WeldTypeCode.Fillet, false, 480e6, 510e6 / (0.9 * 1.25), WeldResistanceMethodEN.StandardWeldMethod, false)]
    // Alternative (2021, filler with βw,mod): (0.25 fu + 0.75 fu,FM) / (βw,mod γM2).
    [InlineData(WeldTypeCode.Fillet, true, 480e6, (0.25 * 510e6 + 0.75 * 560e6) / (0.85 * 1.25), WeldResistanceMethodEN.AlternativeWeldMethod, true)]
    // Full penetration butt weld: the weaker of part and filler over γM2.
    [InlineData(WeldTypeCode.Butt, false, 380e6, 510e6 / 1.25, WeldResistanceMethodEN.ButtFullPenetration, true)]
    public void WeldResistanceOfEachMethodAndUnityCheck(WeldTypeCode type, bool alternative, double maxEquivalentStress, double resistance, WeldResistanceMethodEN method, bool passes)
    {
        // The filler's fu = 560 MPa is above S355's 510 MPa. UseBetaWMod is set only in the
        // alternative row.
        var filler = new WeldingMaterialECEN { Name = "G46", fu = 560e6, UseBetaWMod = alternative, BetaWMod = 0.85 };
        var weld = new TestWeld
        {
            UniqueId = 4,
            WeldType = type,
            Thickness = 0.005,
            Material = new TestWeldMaterial { WeldingMaterial = filler, BaseMaterials = { S355, S355 }, BaseThicknesses = { 0.010, 0.015 } },
        };
        // Element 2 has the largest |σ⊥|. Its signed value of −250 MPa is the one expected in
        // SigmaPerpendicularMax.
        var stresses = new WeldStressValuesElements
        {
            [1] = new WeldStressValuesElement { SigmaPerpendicular = 100e6, Taux = 50e6, ElementArea = 1e-4 },
            [2] = new WeldStressValuesElement { SigmaPerpendicular = -250e6, Tauy = 100e6, ElementArea = 1e-4 },
        };
        // Element 2 carries the peak equivalent stress and element 1 carries 0.75 of it. Both have
        // the same 1e-4 m² area.
        var criteria = new WeldCriteriaValuesElements
        {
            [1] = new WeldCriteriaValuesElement { EquivalentStress = 0.75 * maxEquivalentStress, EquivalentStrain = 0.001 },
            [2] = new WeldCriteriaValuesElement { EquivalentStress = maxEquivalentStress, EquivalentStrain = 0.002 },
        };
        // Only the alternative row uses the 2021 edition.
        var edition = new CodeEditionData { SteelEdition = alternative ? SteelCodeEdition.EN_1993_1_8_2021 : SteelCodeEdition.EN_1993_1_8_2005 };
        var ctx = new WeldCheckResDataExt();

        var calculator = new WeldCalculatorEN(ctx, Settings(), edition);
        calculator.Initialize(weld, stresses, Lc1, criteria, false);
        calculator.ExecuteChecks();

        // σ⊥ is checked against 0.9 fu / γM2; the worst element's stresses are reported.
        double sigmaResistance = 0.9 * 510e6 / 1.25;
        Assert.Equal(method, ctx.ResistanceMethodEN);
        // Compared to 3 decimals, because the resistances come out as non-terminating fractions of
        // Pa.
        Assert.Equal(resistance, ctx.EquivalentStressResistance, 3);
        Assert.Equal(-250e6, ctx.SigmaPerpendicularMax);
        Assert.Equal(Math.Max(maxEquivalentStress / resistance, 250e6 / sigmaResistance), ctx.MaxUnityCheck, 9);
        // 0.875 is the mean of the two elements' 0.75 and 1.0 shares of the peak stress, taken
        // over the resistance.
        Assert.Equal(0.875 * maxEquivalentStress / resistance, ctx.PlasticCapacity, 9);
        Assert.Equal(passes, ctx.CheckStatus);
    }

    /// <summary>
    /// kj = √(0.16/0.04) = 2 gives fjd = 0.67·2·25/1.5 = 22.3 MPa, against which 500 kN/0.04 m² =
    /// 12.5 MPa passes. With kj = 1, fjd = 11.2 MPa and the row fails.
    /// </summary>
    [Theory]
    // fjd = βj kj αcc fck / γc with kj = sqrt(Ac1 / Ac0): 2 and 1.
    [InlineData(0.04, 0.16, 2.0, true)]
    [InlineData(0.04, 0.04, 1.0, false)]
    // No compressed area: nothing to check, the block passes.
    [InlineData(0.0, 0.16, 0.0, true)]
    public void ConcreteBlockBearingStrength(double stressArea, double supportingArea, double kj, bool passes)
    {
        var block = new TestConcreteBlock { UniqueId = 3, Material = new MatConcreteECEN { Fck = 25e6 } };
        // A compressive resultant of 500 kN. StressArea is the divisor of the expected stress.
        var stress = new ConcreteBlockStressData { NormalForceResultant = 500e3, StressArea = stressArea, SupportingArea = supportingArea };
        var ctx = new ConcreteBlockCheckResDataExt();

        var calculator = new ConcreteBlockCalculatorEN(ctx, Settings());
        calculator.Initialize(block, stress, Lc1);
        calculator.ExecuteChecks();

        double fjd = 0.67 * kj * 25e6 / 1.5;
        Assert.Equal(kj, ctx.Kj, 9);
        // With a zero stress area, both Kj and the unity check are expected to be 0.
        Assert.Equal(stressArea > 0 ? 500e3 / stressArea / fjd : 0.0, ctx.MaxUnityCheck, 9);
        Assert.Equal(passes, ctx.CheckStatus);
    }
}
