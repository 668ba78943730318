/*
 * Checks three AUSUtil helpers against table values and formulas. These are the minimum bolt
 * preload by diameter and fu, the core area from the tensile area, and a plate's yield and
 * ultimate strengths chosen by its thickness.
 */
using Backend.Tests.ConnectionCheckModel;
using CI.StructModel.Libraries.Material.AUS;
using PrideZa.ConnectionCheckAUS.Utility;
using SyneLin.MprlModel.Material;
using Xunit;

namespace Backend.Tests;

/// <summary>Part 127: the AUS helper formulas (minimum bolt preload, plate strengths, core area).</summary>
public class Part127AUSUtilityTests
{
    [Theory]
    [InlineData(1040e6, 0.020, 245e-6, 205000.0)]
    [InlineData(830e6, 0.024, 353e-6, 210000.0)]
    // Sizes outside the table: tensile area × 830 MPa (10.9) or × 600 MPa (8.8).
    [InlineData(1040e6, 0.022, 303e-6, 303e-6 * 830e6)]
    [InlineData(830e6, 0.022, 303e-6, 303e-6 * 600e6)]
    public void MinimumPreloadByDiameterAndGrade(double fu, double diameter, double tensileArea, double preload)
    {
        // The grade comes in only through fu: 1040 MPa pairs with 830 MPa and 830 MPa with 600 MPa
        // in the cases for sizes outside the table. fy is set to 0.8 fu.
        var bolt = TestModel.Connector(1, "M", diameter, tensileArea, fu, 0.8 * fu);

        Assert.Equal(preload, AUSUtil.GetMinimumPreBoltTension(bolt), 6);
    }

    [Fact]
    public void CoreAreaFromTheTensileArea()
    {
        // As1 = 1.63e-5 As² + 0.91682 As − 0.85375 in mm²: As = 157 mm² gives 143.49 mm².
        double expected = (1.63e-5 * 157 * 157 + 0.91682 * 157 - 0.85375) * 1e-6;
        Assert.Equal(expected, AUSUtil.GetConnectorCoreArea(157e-6), 12);
        // The worked value rounds to 143.49 mm² at 8 decimals in m².
        Assert.Equal(143.49e-6, expected, 8);
    }

    [Fact]
    public void PlateStrengthsAtThePlateThickness()
    {
        var grade300 = new MatSteelAUS { Name = "300", fy = 320e6, fu = 430e6 };
        grade300.MaterialStrength = new MaterialStrengthProperty
        {
            List = { new MaterialStrength { MaxThickness = 0.008, Fy = 320e6, Fu = 430e6 }, new MaterialStrength { MaxThickness = 0.012, Fy = 310e6, Fu = 430e6 }, new MaterialStrength { MaxThickness = 0.050, Fy = 280e6, Fu = 430e6 } },
        };

        // At 16 mm the plate is thicker than the 8 mm and 12 mm rows, so the 50 mm row applies.
        // This gives fy 280 MPa instead of the material's 320 MPa.
        MaterialStrength strength = AUSUtil.GetPlateMaterialStrength(TestModel.Plate(1, 0.016, grade300));

        Assert.Equal((280e6, 430e6), (strength.Fy, strength.Fu));
    }
}
