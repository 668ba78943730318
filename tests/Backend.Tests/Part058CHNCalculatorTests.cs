/*
 * Runs the GB 50017 bolt calculators on a small test model and compares their stored results with
 * resistances the tests work out from the code formulas. The ordinary bolt check covers tension,
 * shear, bearing and their interaction. The preloaded check covers the preload, which comes from a
 * table or is derived from the tension resistance.
 */
using Backend.Tests.ConnectionCheckModel;
using CI.Geometry3D;
using CI.StructModel.Libraries.Material.CHN;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionCheckCHN.Calculators;
using SyneLin.ConnectionCalculator.Rules;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// Part 058: the CHN (GB 50017) checks of an ordinary bolt through two Q235 plates and of a
/// preloaded bolt, against the code's formulas.
/// </summary>
public class Part058CHNCalculatorTests
{
    [Theory]
    // Grade 8.8 (class A/B): f_t^b 400, f_v^b 320 MPa, f_c^b = 1.08 fu of the plate.
    [InlineData("M20 8.8", 800e6, 640e6, 400e6, 320e6, 1.08, 50e3, 40e3, true)]
    [InlineData("M20 8.8", 800e6, 640e6, 400e6, 320e6, 1.08, 0.0, 85e3, false)]
    // A "C" in the assembly name makes a class C bolt: f_c^b = 0.82 fu; grade 4.6: 170 and 140 MPa.
    [InlineData("M20 4.6 C", 400e6, 240e6, 170e6, 140e6, 0.82, 30e3, 35e3, false)]
    public void BoltTensionShearBearingAndInteraction(string assembly, double fu, double fy, double fbt, double fbv, double bearingFactor, double tension, double shear, bool passes)
    {
        var q235 = new MatSteelCHN { Name = "Q235", fy = 235e6, fu = 370e6 };
        // 245e-6 m² is the stressed area behind the tension resistance, and 0.020 m the diameter
        // behind shear and bearing.
        var bolt = TestModel.Connector(1, assembly, 0.020, 245e-6, fu, fy);
        // Plates of 10 and 12 mm in the same steel; the thinner plate 1 governs bearing.
        var plates = TestModel.Parts(TestModel.Plate(1, 0.010, q235), TestModel.Plate(2, 0.012, q235));
        var ctx = new BoltCheckResDataExt();

        var calculator = new BoltCalculatorCHN(ctx);
        calculator.Initialize(bolt, plates, new KeyValuePair<int, string>(1, "LC1"), TestModel.OnePlane(tension, shear), new Matrix44(), new TestConnectorData());
        calculator.ExecuteChecks();

        // Row one: N_t = 98 kN, N_v = 100.5 kN and N_c = 79.9 kN. The interaction √((50/98)² +
        // (40/100.5)²) ≈ 0.65 passes. In row two, 85 kN shear gives 85/79.9 ≈ 1.06 in bearing and
        // fails.
        double nt = 245e-6 * fbt;
        double nv = Math.PI * 0.020 * 0.020 / 4 * fbv;
        double nc = 0.020 * 0.010 * bearingFactor * 370e6;
        // Row three (grade 4.6, class C): N_t = 41.65 kN and N_v = 44.0 kN. The interaction
        // √((30/41.65)² + (35/44.0)²) ≈ 1.07 fails.
        double interaction = Math.Sqrt(Math.Pow(tension / nt, 2) + Math.Pow(shear / nv, 2));

        Assert.Equal(nt, ctx.BoltTensionResistance, 6);
        Assert.Equal(nv, ctx.BoltShearResistance, 6);
        Assert.Equal(nc, ctx.BoltBearingResistance, 6);
        Assert.Equal(1, ctx.BearingDecisivePlate.PlateId);
        Assert.Equal(interaction, ctx.InteractionTensionShear, 9);
        // The governing ratio is the largest of tension, shear, bearing and interaction. The rows
        // pass at about 0.65 and fail at 1.06 and 1.07.
        Assert.Equal(new[] { tension / nt, shear / nv, shear / nc, interaction }.Max(), ctx.MaxUnityCheck, 9);
        Assert.Equal(passes, ctx.CheckStatus);
    }

    [Theory]
    [InlineData(true, 30e3, 40e3, true)]
    [InlineData(false, 30e3, 40e3, true)]
    [InlineData(true, 50e3, 40e3, false)]
    public void PreloadedBoltTakesTheTablePreloadOrDerivesItFromTheTensionResistance(bool boltInTable, double shear, double tension, bool passes)
    {
        var bolt = TestModel.Connector(1, "M20 10.9", 0.020, 245e-6, 1000e6, 900e6);
        // Left empty for the derived case, so the calculator must fall back on the tension
        // resistance.
        var pretension = new GenericTable<double>();
        if (boltInTable)
        {
            pretension.Add("10.9", 0.020, 155e3);
        }

        var settings = new SteelCHN { CalculationCommon = new CalculationCommon { Analysis = new AnalysisCommon { AnalysisGeneral = new AnalysisGeneralCommon { FrictionCoefficientInSlipResistance = 0.45 } } } };
        var ctx = new PreloadedBoltCheckResDataExt();

        var calculator = new PreBoltCalculatorCHN(ctx, settings);
        calculator.Initialize(bolt, new KeyValuePair<int, string>(1, "LC1"), TestModel.OnePlane(tension, shear), pretension);
        calculator.ExecuteChecks();

        // N_t^b = 0.8 P from the table, else Ae f_t^b (10.9: 500 MPa) and P = N_t^b / 0.8; N_v^b = 0.9 k μ P.
        double nt = boltInTable ? 0.8 * 155e3 : 245e-6 * 500e6;
        double preload = boltInTable ? 155e3 : nt / 0.8;
        // k is 1.0 here. With the table: P = 155 kN, N_t = 124 kN and N_v = 62.8 kN. Derived: N_t
        // = 122.5 kN, P = 153.1 kN and N_v = 62.0 kN.
        double nv = 0.9 * 1.0 * 0.45 * preload;
        Assert.Equal(preload, ctx.BoltPreloadedForce, 6);
        Assert.Equal(nt, ctx.BoltTensionResistance, 6);
        Assert.Equal(nv, ctx.BoltShearResistance, 6);
        // The ratios add linearly, not as a square root. For 30/40 kN that gives about 0.80 and
        // 0.81, which pass; 50 kN of shear gives about 1.12, which fails.
        Assert.Equal(shear / nv + tension / nt, ctx.MaxUnityCheck, 9);
        Assert.Equal(passes, ctx.CheckStatus);
    }
}
