/*
 * Runs four SNIP calculators on hand-built inputs and compares what they report with values worked
 * out in the test from the code formulas. Each test creates a result object and passes it,
 * together with settings, to a calculator. It then calls Initialize and ExecuteChecks, and reads
 * resistances, factors, unity checks and the pass status back from that same result object.
 */
using Backend.Tests.ConnectionCheckModel;
using CI.Geometry3D;
using CI.StructModel.Libraries.Material.RUS;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionCheckSNIP;
using SyneLin.Connections.Model;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// Part 124: the SNIP (SP 16.13330) checks of a bolt pair through two C255 plates, a preloaded
/// (friction) bolt, the concrete block under a base plate and the base plate's shear friction,
/// against the code's formulas.
/// </summary>
public class Part124SNIPCalculatorTests
{
    /// <summary>
    /// Fills only the settings the calculators here read: the service factor γc, a static load type
    /// for preloaded bolts, a slip friction coefficient of 0.42 and a concrete friction coefficient
    /// of 0.2.
    /// </summary>
    private static SteelRU Settings(double gammaC) => new()
    {
        Calculation = new CalculationRU { Analysis = new AnalysisRU { CodeFactors = new CodeFactorsRU { ServiceFactorGammaC = gammaC }, AnalysisGeneral = new AnalysisGeneralRU { PreloadedBoltsLoadType = PreloadedBoltsLoadTypeSNIP.StaticLoad } } },
        CalculationCommon = new CalculationCommon
        {
            Analysis = new AnalysisCommon
            {
                AnalysisGeneral = new AnalysisGeneralCommon { FrictionCoefficientInSlipResistance = 0.42 },
                ConcreteBlock = new ConcreteBlockCommon { FrictionCoefficientConcrete = 0.2 },
            },
        },
    };

    [Theory]
    // End distance 2 d: γb = 1.0, times 0.9 for class B bolts in a group.
    [InlineData(0.040, 20e3, 20e3, 0.9, true)]
    // 1.75 d: halfway between 0.8 (at 1.5 d) and 1.0 (at 2 d), times 0.9.
    [InlineData(0.035, 20e3, 20e3, 0.81, true)]
    [InlineData(0.040, 50e3, 10e3, 0.9, false)]
    // Under 1.5 d: a detailing error, no bearing value and a failed check whatever the forces.
    [InlineData(0.025, 20e3, 20e3, double.NaN, false)]
    public void BoltTensionShearBearingAndDetailing(double endDistance, double tension, double shear, double gammaBearing, bool passes)
    {
        // The plate's fu of 370 MPa is the Run that feeds the bearing strength Rbp below.
        var c255 = new MatSteelRUS { Name = "C255", fy = 245e6, fu = 370e6, E = 2.06e11 };
        var bolt = TestModel.Connector(1, "M20 5.6", 0.020, 245e-6, 500e6, 300e6);
        var plates = TestModel.Parts(TestModel.Plate(1, 0.010, c255), TestModel.Plate(2, 0.010, c255));
        // The grid holds two identical fasteners, the group on which the group factor in the
        // expected shear resistance rests.
        var grid = new TestConnectorGrid { Fasteners = { bolt, TestModel.Connector(2, "M20 5.6", 0.020, 245e-6, 500e6, 300e6) }, ConnectedParts = plates };
        var ctx = new BoltCheckResDataExt();

        var calculator = new BoltCalculatorSNIP(ctx, Settings(0.95));
        // Both bolts get the same end distance, which is the only geometry varied across the
        // cases. The 0.060 values stay fixed.
        calculator.Initialize(bolt, plates, new KeyValuePair<int, string>(1, "LC1"), TestModel.OnePlane(tension, shear), new Matrix44(), grid, new[] { endDistance, endDistance }, new[] { 0.060, 0.060 }, new TestConnectorData());
        calculator.ExecuteChecks();

        // Class 5.6: Rbt = 0.42 Rbun, Rbs = 0.38 Rbun; Rbp = (0.6 + 340 Run / E) Run; γb shear 0.9 (class B, 2 bolts); γc 0.95.
        double nt = 0.42 * 500e6 * 245e-6 * 0.95;
        double nv = 0.38 * 500e6 * Math.PI * 0.020 * 0.020 / 4 * 0.9 * 0.95;
        // Worked: 340 × 370e6 / 2.06e11 = 0.611, plus 0.6 gives 1.211, times 370 MPa gives Rbp ≈
        // 448 MPa.
        double rbp = (0.6 + 340 * 370e6 / 2.06e11) * 370e6;
        Assert.Equal(nt, ctx.BoltTensionResistance, 6);
        Assert.Equal(nv, ctx.BoltShearResistance, 6);
        Assert.Equal(gammaBearing, ctx.GammaB_BearingSNIP, 9);
        // Bearing is Rbp · d · t · γb · γc. With γb 0.9 this is 448e6 × 0.020 × 0.010 × 0.9 × 0.95
        // ≈ 76.6 kN.
        Assert.Equal(rbp * 0.020 * 0.010 * gammaBearing * 0.95, ctx.BoltBearingResistance, 6);
        // With ?. a missing error list gives null, and null > 0 is false, so no list counts as no
        // detailing errors. Errors must appear exactly in the NaN case.
        Assert.Equal(double.IsNaN(gammaBearing), ctx.BearingDetailingErrorsSNIP?.Results.Count > 0);
        // Worked for the first case: nt ≈ 48.9 kN and nv ≈ 51.0 kN, so √(0.409² + 0.392²) ≈ 0.57,
        // which passes. The 50 kN / 10 kN case gives √(1.023² + 0.196²) ≈ 1.04, which fails.
        Assert.Equal(Math.Sqrt(Math.Pow(tension / nt, 2) + Math.Pow(shear / nv, 2)), ctx.InteractionTensionShear, 9);
        Assert.Equal(passes, ctx.CheckStatus);
    }

    [Theory]
    [InlineData(0.0, true)]
    [InlineData(0.25, false)]
    public void PreloadedBoltSlipResistanceFallsWithTension(double tensionShareOfPreload, bool passes)
    {
        // A class 10.9 bolt with fu 1100 MPa, the Rbun from which the preload is worked.
        var bolt = TestModel.Connector(1, "M20 10.9", 0.020, 245e-6, 1100e6, 950e6);
        var ctx = new PreloadedBoltCheckResDataExt();
        // P = 0.7 × 1100 MPa × 245 mm² = 188.65 kN.
        double preload = 0.7 * 1100e6 * 245e-6;

        var calculator = new PreBoltCalculatorSNIP(ctx, Settings(0.95));
        // The tension is a share of the preload, while the shear is fixed at 50 kN. The 0.9 passed
        // here reappears as a factor in the expected resistance.
        calculator.Initialize(bolt, new KeyValuePair<int, string>(1, "LC1"), TestModel.OnePlane(tensionShareOfPreload * preload, 50e3), 0.9);
        calculator.ExecuteChecks();

        // Qbh = Rbh Abn μ / γh with γh 1.12 (μ 0.42, 2 mm clearance, static); γb (1 − N/P), γc 0.95.
        double qbh = preload * 0.42 / 1.12;
        // Worked: qbh = 188.65 × 0.42 / 1.12 ≈ 70.7 kN. With no tension the resistance is 70.7 ×
        // 0.9 × 0.95 ≈ 60.5 kN, a unity of 0.83, which passes. At a quarter of the preload it
        // falls to ≈ 45.4 kN, a unity of 1.10, which fails.
        double resistance = qbh * 0.9 * (1 - tensionShareOfPreload) * 0.95;
        Assert.Equal(preload, ctx.BoltPreloadedForce, 6);
        Assert.Equal(resistance, ctx.BoltShearResistance, 6);
        Assert.Equal(50e3 / resistance, ctx.MaxUnityCheck, 9);
        Assert.Equal(passes, ctx.CheckStatus);
    }

    [Theory]
    // φb = 0.8 sqrt(Aloc2 / Aloc1), kept between 1 and 2.5.
    [InlineData(0.16, 1.6, true)]
    [InlineData(0.04, 1.0, false)]
    [InlineData(1.00, 2.5, true)]
    public void ConcreteBlockBearing(double supportingArea, double phiB, bool passes)
    {
        var block = new TestConcreteBlock { UniqueId = 3, Material = new MatConcreteRUS { Fck = 20e6 } };
        // The loaded area stays at 0.04 m² while the supporting area varies. Ratios 4, 1 and 25
        // give φb = 0.8 × 2 = 1.6, 0.8 raised to the floor of 1, and 0.8 × 5 = 4 capped at 2.5.
        var stress = new ConcreteBlockStressData { NormalForceResultant = 500e3, StressArea = 0.04, SupportingArea = supportingArea };
        var ctx = new ConcreteBlockCheckResDataExt();

        var calculator = new ConcreteBlockCalculatorSNIP(ctx);
        calculator.Initialize(block, stress, new KeyValuePair<int, string>(1, "LC1"));
        calculator.ExecuteChecks();

        // Worked for φb 1.6: 0.75 × 1.6 × 20 MPa / 1.3 × 0.04 m² ≈ 738 kN, so 500 kN gives 0.68.
        // At φb 1.0 the strength is ≈ 462 kN, a unity of 1.08, which fails.
        double strength = 0.75 * phiB * 20e6 / 1.3 * 0.04;
        Assert.Equal(phiB, ctx.PhiB_SNIP, 9);
        Assert.Equal(strength, ctx.CrtBearingStrength, 6);
        Assert.Equal(500e3 / strength, ctx.MaxUnityCheck, 9);
        Assert.Equal(passes, ctx.CheckStatus);
    }

    [Theory]
    [InlineData(60e3, 80e3, true)]
    [InlineData(90e3, 80e3, false)]
    public void BasePlateShearFriction(double vx, double vy, bool passes)
    {
        // Only the base plate is set on the anchor grid.
        var grid = new TestAnchorGrid { BasePlate = TestModel.Plate(10, 0.02, null) };
        var ctx = new BasePlateShearCheckResDataExt();

        // Settings(1.0) sets γc to 1.0, so the expected Vr is μN with no service factor.
        var calculator = new BasePlateShearFrictionCalculatorSNIP(ctx, Settings(1.0));
        calculator.Initialize(grid, new KeyValuePair<int, string>(1, "LC1"), new ConcreteBlockStressData { NormalForceResultant = 500e3 }, new Vector3D(vx, vy, 0));
        calculator.ExecuteChecks();

        // Vr = μ N = 0.2 · 500 kN; a unity of exactly 1 passes.
        Assert.Equal(100e3, ctx.Vr, 6);
        // The shear is the resultant of vx and vy. 60 and 80 kN give 100 kN and a unity of exactly
        // 1, which passes. 90 and 80 kN give ≈ 120.4 kN and 1.20, which fails.
        Assert.Equal(Math.Sqrt(vx * vx + vy * vy) / 100e3, ctx.MaxUnityCheck, 9);
        Assert.Equal(passes, ctx.CheckStatus);
    }
}
