using AnalysisModelCreator.Nla.Embedments;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.AASHTO;
using CI.StructModel.Libraries.Material.American;
using CI.StructModel.Libraries.Material.AUS;
using CI.StructModel.Libraries.Material.Canadian;
using CI.StructModel.Libraries.Material.ECEN;
using Xunit;

namespace Backend.Tests;

/// <summary>
/// Part 099: the yield strength of steel embedded in concrete, read from each code's reinforcement
/// or the bolt grade; other materials are refused.
/// </summary>
public class Part099AnalysisModelCreatorTests
{
    /// <summary>
    /// Each row pairs a material with the yield strength held in that code's own property; for the
    /// bolt grade this is fyb (640e6), not fub.
    /// </summary>
    public static TheoryData<IMaterial, double> EmbeddedSteels => new()
    {
        { new MatReinforcementECEN { Fyk = 500e6 }, 500e6 },
        { new MatReinforcementACI { Fy = 420e6 }, 420e6 },
        { new MatReinforcementAUS { Fsy = 450e6 }, 450e6 },
        { new MatReinforcementAASHTO { Fy = 414e6 }, 414e6 },
        { new MatReinforcementCAN { Fsy = 400e6 }, 400e6 },
        { new MaterialBoltGrade { fyb = 640e6, fub = 800e6 }, 640e6 },
    };

    [Theory]
    [MemberData(nameof(EmbeddedSteels))]
    public void YieldStrengthComesFromTheMaterialsCode(IMaterial material, double fy)
    {
        Assert.Equal(fy, new SteelEmbedment(material).Fy);
    }

    [Fact]
    public void OtherMaterialsAreRefused()
    {
        var embedment = new SteelEmbedment(new MatSteelECEN { fy = 355e6 });

        // Constructing the embedment over plain structural steel succeeds; the exception comes
        // only when Fy is read.
        Assert.Throws<NotImplementedException>(() => embedment.Fy);
    }
}
