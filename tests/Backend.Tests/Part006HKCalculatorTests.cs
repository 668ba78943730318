/*
 * Each test builds one HK calculator over a fixed bolt, anchor or weld and runs it. Bolts and
 * anchors go through Initialize and then ExecuteChecks; welds go through Calculate and then
 * UnityCheckWeldExt. The result object handed to the calculator's constructor is the only output.
 * The assertions read its resistances, ratios and pass flag afterwards and compare them with
 * values worked out inline from the code's formulas.
 */
using Backend.Tests.ConnectionCheckModel;
using CI.Geometry3D;
using CI.StructModel.Libraries.Material.HKG;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionCheckHK.Calculators;
using PrideZa.ConnectionCheckHK.Calculators.Weld;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// Part 006: the HK code checks of an M20 8.8 bolt through two S275 plates, a preloaded bolt, an
/// M24 4.6 anchor in bearing and a fillet weld by both methods, against the code's formulas.
/// </summary>
public class Part006HKCalculatorTests
{
    /// <summary>
    /// Every plate shares this grade, so plate-side bearing below uses pbs = 0.67 × (430 + 275) MPa
    /// = 472.35 MPa.
    /// </summary>
    private static readonly MatSteelHKG S275 = new() { Name = "S275", fy = 275e6, fu = 430e6 };

    [Theory]
    [InlineData(50e3, 30e3, false, true)]
    [InlineData(50e3, 30e3, true, true)]
    [InlineData(150e3, 10e3, false, false)]
    [InlineData(0.0, 75e3, false, false)]
    public void BoltTensionShearBearingAndInteraction(double tension, double shear, bool secondPlateIsPacking, bool passes)
    {
        var bolt = TestModel.Connector(1, "M20 8.8", 0.020, 245e-6, 800e6, 640e6);
        var plates = TestModel.Parts(TestModel.Plate(1, 0.010, S275), TestModel.Plate(2, 0.010, S275));
        var grid = new TestConnectorGrid { Fasteners = { bolt }, ConnectedParts = plates };
        // Listing plate 2 as a filler brings in βp = 9d / (8d + 3t) = 0.18 / 0.19 ≈ 0.947. That
        // lowers the expected shear resistance from about 117.8 kN to 111.6 kN.
        var data = new TestConnectorData { FillerPlates = secondPlateIsPacking ? new List<int> { 2 } : new List<int>() };
        var ctx = new BoltCheckResDataExt();

        var calculator = new BoltCalculatorHK(ctx);
        // The 0.030 values feed the 0.5 e t pbs edge term of the expected plate bearing, and the
        // 0.060 values feed its 1.5 · 0.060 · t · 430 MPa term.
        calculator.Initialize(bolt, plates, grid, new KeyValuePair<int, string>(1, "LC1"), TestModel.OnePlane(tension, shear), new Matrix44(), new[] { 0.030, 0.030 }, new[] { 0.060, 0.060 }, data);
        calculator.ExecuteChecks();

        // Grade 8.8: pt 560, ps 375, pbb 1000 MPa; the plate's pbs = 0.67 (Us + Ys).
        double pt = 245e-6 * 560e6;
        double betaP = secondPlateIsPacking ? 9 * 0.020 / (8 * 0.020 + 3 * 0.010) : 1.0;
        // The shear area is the full shank π d² / 4 ≈ 314 mm², not the 245 mm² tensile area,
        // giving 375 MPa × 314 mm² ≈ 117.8 kN.
        double ps = 375e6 * Math.PI * 0.020 * 0.020 / 4 * betaP;
        double pbs = 0.67 * (430e6 + 275e6);
        // The edge term governs here: 0.5 × 0.030 × 0.010 × 472.35 MPa = 70.85 kN, against 94.47,
        // 387 and 320 kN for the other terms.
        double plateBearing = Math.Min(Math.Min(0.020 * 0.010 * pbs, 0.5 * 0.030 * 0.010 * pbs), Math.Min(1.5 * 0.060 * 0.010 * 430e6, 2 * 0.020 * 0.010 * 800e6));
        // Each term is divided by 1.4, so the plain sum is measured against 1.4. For the first
        // row: 0.182 + 0.260 = 0.442.
        double interaction = shear / 1.4 / ps + tension / 1.4 / pt;

        Assert.Equal(pt, ctx.BoltTensionResistance, 6);
        Assert.Equal(ps, ctx.BoltShearResistance, 6);
        Assert.Equal(0.020 * 0.010 * 1000e6, ctx.BearingResistance_Bolt, 6);
        Assert.Equal(plateBearing, ctx.BoltBearingResistance, 6);
        Assert.Equal(interaction, ctx.InteractionTensionShear, 9);
        // The worst ratio decides the status. The 150 kN row fails on tension, 150 / 137.2 = 1.09.
        // The shear-only row fails on plate bearing, 75 / 70.85 = 1.06, although its shank shear
        // ratio is only 0.64.
        Assert.Equal(new[] { tension / pt, shear / ps, shear / plateBearing, interaction }.Max(), ctx.MaxUnityCheck, 9);
        Assert.Equal(passes, ctx.CheckStatus);
    }

    [Theory]
    [InlineData(20e3, 30e3, false, true)]
    [InlineData(20e3, 30e3, true, true)]
    [InlineData(40e3, 30e3, false, false)]
    public void PreloadedBoltSlipAndSlipTensionInteraction(double shear, double tension, bool slotted, bool passes)
    {
        var bolt = TestModel.Connector(1, "M20 8.8", 0.020, 245e-6, 800e6, 640e6);
        if (slotted)
        {
            // A slot in plate 1 alone sets the expected Ks to 0.85; the size factor does not enter
            // the expected values.
            bolt.Slots[1] = new TestSlottedHole { PlateId = 1, SizeFactor = 2.0 };
        }

        var settings = new SteelHKG { CalculationCommon = new CalculationCommon { Analysis = new AnalysisCommon { AnalysisGeneral = new AnalysisGeneralCommon { FrictionCoefficientInSlipResistance = 0.35 } } } };
        var ctx = new PreloadedBoltCheckResDataExt();

        var calculator = new PreBoltCalculatorHK(ctx, settings);
        calculator.Initialize(bolt, new KeyValuePair<int, string>(1, "LC1"), TestModel.OnePlane(tension, shear));
        calculator.ExecuteChecks();

        // Po = At · 0.7 Ub; Psl = 0.9 Ks μ Po with Ks 0.85 in a slot.
        double preload = 245e-6 * 0.7 * 800e6;
        // Po = 137.2 kN gives Psl ≈ 43.2 kN, or 36.7 kN with a slot. In the third row, 40 / 43.2 =
        // 0.93 plus the tension term 30 / 123.5 = 0.24 exceeds 1.
        double slip = 0.9 * (slotted ? 0.85 : 1.0) * 0.35 * preload;
        Assert.Equal(slip, ctx.BoltShearResistance, 6);
        Assert.Equal(shear / slip + tension / 0.9 / preload, ctx.InteractionTensionShear, 9);
        // MaxUnityCheck is expected to hold the interaction alone, with no separate shear or
        // tension ratio.
        Assert.Equal(ctx.InteractionTensionShear, ctx.MaxUnityCheck, 12);
        Assert.Equal(passes, ctx.CheckStatus);
    }

    [Fact]
    public void AnchorBearingTakesTheLowerOfAnchorAndBasePlate()
    {
        var anchor = TestModel.Connector(5, "M24 4.6", 0.024, 353e-6, 400e6, 240e6);
        var basePlate = TestModel.Plate(10, 0.020, S275);
        var grid = new TestAnchorGrid { Fasteners = { anchor }, BasePlate = basePlate };
        var ctx = new AnchorCheckResDataExt();

        var calculator = new AnchorCalculatorHK(ctx);
        calculator.Initialize(anchor, grid, TestModel.Parts(basePlate), new[] { 0.030 }, new[] { 0.100 }, new KeyValuePair<int, string>(2, "LC2"), TestModel.OnePlane(0.0, 100e3));
        calculator.ExecuteChecks();

        // Anchor: d t pbb (4.6: 460 MPa); plate: the edge term 0.5 e t pbs governs.
        double pbs = 0.67 * (430e6 + 275e6);
        Assert.Equal(240e6, ctx.ConnectorFy);
        Assert.Equal(0.024 * 0.020 * 460e6, ctx.BearingResistance_Anchor, 6);
        // The plate's edge term of 141.7 kN is below the anchor's 0.024 × 0.020 × 460 MPa = 220.8
        // kN. So it is the reported resistance, and the ratio is 100 / 141.7 ≈ 0.71.
        Assert.Equal(0.5 * 0.030 * 0.020 * pbs, ctx.BearingResistance, 6);
        Assert.Equal(100e3 / (0.5 * 0.030 * 0.020 * pbs), ctx.UnityCheckBearing, 9);
    }

    [Fact]
    public void AnchorBearingRatioIsTheHigherOfAnchorSideAndPlateSide()
    {
        // Two shear planes load three plates with 40, 100 and 60 kN. The thin first plate has the
        // lowest resistance (anchor side), but the thick second plate with a short edge is used
        // far more on the plate side.
        var anchor = TestModel.Connector(5, "M24 4.6", 0.024, 353e-6, 400e6, 240e6);
        var plates = TestModel.Parts(TestModel.Plate(10, 0.010, S275), TestModel.Plate(11, 0.030, S275), TestModel.Plate(12, 0.040, S275));
        var grid = new TestAnchorGrid { Fasteners = { anchor }, BasePlate = plates[0].Plate };
        // The middle plate carries the jump between the two planes, 40 − (−60) = 100 kN.
        var planes = new SyneLin.Connections.Model.BoltInternalForcesShearPlanes { new(0.0, 40e3, 0.0), new(0.0, -60e3, 0.0) };
        var ctx = new AnchorCheckResDataExt();

        var calculator = new AnchorCalculatorHK(ctx);
        calculator.Initialize(anchor, grid, plates, new[] { 0.100, 0.020, 0.100 }, new[] { 0.100, 0.100, 0.100 }, new KeyValuePair<int, string>(2, "LC2"), planes);
        calculator.ExecuteChecks();

        double pbs = 0.67 * (430e6 + 275e6);
        // BearingResistance is the lowest of all sides: the thin plate's anchor bearing, 110.4 kN,
        // with ratio 40 / 110.4 = 0.36. The ratio, however, comes from the second plate, whose
        // 0.020 edge gives 141.7 kN under 100 kN, or 0.71.
        Assert.Equal(0.024 * 0.010 * 460e6, ctx.BearingResistance, 6);
        Assert.Equal(100e3 / (0.5 * 0.020 * 0.030 * pbs), ctx.UnityCheckBearing, 9);
    }

    [Theory]
    // Simplified: sqrt(σ² + τx² + τy²) / pw = sqrt(100² + 50²) / 220.
    [InlineData(false, 0.5081972676135885)]
    // Directional: (FL / a pw)² + (FT / K a pw)² with K = 1.25 sqrt(1.5 / (1 + cos²θ)), θ = 90°.
    [InlineData(true, 0.13980716253443526)]
    public void FilletWeldMethodsTakeTheWorstElement(bool directional, double unityCheck)
    {
        // Rnd acts as pw and Thickness as the throat a. LengthElem follows as area over throat:
        // 2.5e-4 / 0.005 = 0.05 m.
        var ctx = new WeldCheckResDataExt { Thickness = 0.005, Rnd = 220e6 };
        var elements = new WeldStressValuesElements
        {
            [1] = new WeldStressValuesElement { SigmaPerpendicular = 20e6, Taux = 10e6, Tauy = 10e6, ElementArea = 2.5e-4 },
            [2] = new WeldStressValuesElement { SigmaPerpendicular = 100e6, Taux = -50e6, Tauy = 0.0, ElementArea = 2.5e-4 },
        };
        IWeldCalculationMethodHK method = directional ? new WeldDirectionalCalculationMethodHK() : new WeldSimplifiedCalculationMethodHK();

        // Element 2 governs both methods. Directionally it takes FL from Taux and FT from
        // SigmaPerpendicular: (50/220)² + (100 / (1.531 × 220))² = 0.0517 + 0.0882 = 0.1398. That
        // is a sum of squares without a root, so it is not on the simplified method's scale.
        method.Calculate(ctx, elements);
        method.UnityCheckWeldExt(ctx);

        Assert.Equal(unityCheck, ctx.UnityCheckWeld, 9);
        Assert.Equal(0.05, ctx.LengthElem, 12);
    }

    [Fact]
    public void DirectionalWeldCountsAnElementInLongitudinalShearOnly()
    {
        var ctx = new WeldCheckResDataExt { Thickness = 0.005, Rnd = 220e6 };
        var elements = new WeldStressValuesElements
        {
            [1] = new WeldStressValuesElement { SigmaPerpendicular = 0.0, Taux = 60e6, Tauy = 0.0, ElementArea = 2.5e-4 },
        };
        // Only Taux is non-zero. An element without transverse stress must still count, giving
        // (60/220)² ≈ 0.0744 rather than 0.
        var method = new WeldDirectionalCalculationMethodHK();

        method.Calculate(ctx, elements);
        method.UnityCheckWeldExt(ctx);

        // (FL / a pw)² with no transverse term.
        Assert.Equal(Math.Pow(60e6 / 220e6, 2), ctx.UnityCheckWeld, 12);
    }
}
