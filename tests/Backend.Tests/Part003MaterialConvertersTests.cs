/*
 * Runs each data-model material in a table through MaterialToSmConverters.Convert. It checks the
 * exact structural-model type produced, that Name and E carry over, and one strength or setting
 * per row. The rows cover steel, concrete, welding, reinforcement, bolt grades and headed-stud
 * grades across several national codes, and a timber source must be refused. Two converters in the
 * other direction, for EN 2023 concrete and EN reinforcement, are checked to give a fresh
 * non-empty Guid on each call and to copy values, aggregate type, class and stress-strain diagram.
 */
using CI;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.American;
using CI.StructModel.Libraries.Material.AUS;
using CI.StructModel.Libraries.Material.Canadian;
using CI.StructModel.Libraries.Material.CHN;
using CI.StructModel.Libraries.Material.ECEN;
using CI.StructModel.Libraries.Material.HKG;
using CI.StructModel.Libraries.Material.IND;
using CI.StructModel.Libraries.Material.IS;
using CI.StructModel.Libraries.Material.RUS;
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Converters.Materials;
using PrideZa.DataModel.Converters.Materials.Concrete;
using PrideZa.DataModel.Converters.Materials.Reinforcement;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Materials.Concrete;
using PrideZa.DataModel.Materials.Reinforcement;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Materials.Steel.MaterialStrength;
using PrideZa.DataModel.Materials.Timber;
using PrideZa.DataModel.Materials.Welding;
using Xunit;
using DmBolt = PrideZa.DataModel.Materials.BoltGrade;
using DmStud = PrideZa.DataModel.Materials.HeadedStudGrade;

namespace Backend.Tests;

public class Part003MaterialConvertersTests
{
    /// <summary>
    /// Two thickness levels: up to 0.016 fy is 355e6, and above that up to 0.040 it is 345e6, with
    /// fu 470e6 in both. The CHN steel row reads GetFy(0.030) and so expects 345e6, even though its
    /// plain Fy is 355e6.
    /// </summary>
    private static readonly MaterialStrengthOnThickness Table = new()
    {
        StrengthLevels = [new MaterialStrengthOnThicknessLevel { MaxThickness = 0.016, Fy = 355e6, Fu = 470e6 },
                          new MaterialStrengthOnThicknessLevel { MaxThickness = 0.040, Fy = 345e6, Fu = 470e6 }],
    };

    /// <summary>
    /// Each reader casts the converted material to the type that holds the value, so a row
    /// converted to an unexpected type fails with InvalidCastException before the value is
    /// compared.
    /// </summary>
    private static double Fy(IMaterial m) => ((IMatSteel)m).fy;
    /// <summary>
    /// Concrete sources set different fields (Fck, Fc, Fcc or Fcu), and every one is expected back
    /// as Fc of the result.
    /// </summary>
    private static double Fc(IMaterial m) => ((IMatConcrete)m).Fc;
    private static double WeldFu(IMaterial m) => ((IWeldingMaterialWithStrength)m).fu;
    /// <summary>
    /// Bolt and stud readers return a boxed tuple of strength and code, which Assert.Equal compares
    /// component by component, so both fub and the CountryCode must match.
    /// </summary>
    private static object Bolt(IMaterial m) => (((MaterialBoltGrade)m).fub, ((MaterialBoltGrade)m).Code);
    private static object Stud(IMaterial m) => (((MaterialHeadedStudGrade)m).fub, ((MaterialHeadedStudGrade)m).Code);

    // Source material, the structural-model type it must become, a read of its strength (or the
    // setting that stands for it) and the value that read must give.
    public static TheoryData<MaterialBase, Type, Func<IMaterial, object>, object> Materials => new()
    {
        { new MaterialSteelEN { Fy = 355e6 }, typeof(MatSteelECEN), m => Fy(m), 355e6 },
        { new MaterialSteelUSA { Fy = 345e6 }, typeof(MatSteelASTM), m => Fy(m), 345e6 },
        { new MaterialSteelAUS { Fy = 300e6 }, typeof(MatSteelAUS), m => Fy(m), 300e6 },
        { new MaterialSteelCAN { Fy = 350e6 }, typeof(MatSteelCAN), m => Fy(m), 350e6 },
        // The thickness table comes along: 30 mm falls in the second level.
        { new MaterialSteelCHN { Fy = 355e6, MaterialStrength = Table }, typeof(MatSteelCHN), m => ((IMatSteel)m).GetFy(0.030), 345e6 },
        { new MaterialSteelRUS { Fy = 325e6 }, typeof(MatSteelRUS), m => Fy(m), 325e6 },
        { new MaterialSteelHKG { Fy = 275e6 }, typeof(MatSteelHKG), m => Fy(m), 275e6 },
        { new MaterialSteelIND { Fy = 250e6 }, typeof(MatSteelIND), m => Fy(m), 250e6 },
        { new MaterialConcreteEN { Fck = 30e6 }, typeof(MatConcreteECEN), m => Fc(m), 30e6 },
        { new MaterialConcreteEN2023 { Fck = 35e6, AggregateType = AggregateTypeEN2023.Basalt }, typeof(MatConcreteEN2023),
            m => (Fc(m), ((MatConcreteEN2023)m).AggregateType), (35e6, ConcAggregateTypeEN2023.Basalt) },
        { new MaterialConcreteUSA { Fc = 28e6 }, typeof(MatConcreteACI), m => Fc(m), 28e6 },
        { new MaterialConcreteAUS { Fcc = 32e6 }, typeof(MatConcreteAUS), m => Fc(m), 32e6 },
        { new MaterialConcreteCAN { Fc = 25e6 }, typeof(MatConcreteCAN), m => Fc(m), 25e6 },
        { new MaterialConcreteCHN { Fcc = 14.3e6 }, typeof(MatConcreteCHN), m => Fc(m), 14.3e6 },
        { new MaterialConcreteRUS { Fck = 22e6 }, typeof(MatConcreteRUS), m => Fc(m), 22e6 },
        { new MaterialConcreteHKG { Fcu = 40e6 }, typeof(MatConcreteHKG), m => Fc(m), 40e6 },
        { new MaterialConcreteIND { Fck = 20e6 }, typeof(MatConcreteIND), m => Fc(m), 20e6 },
        { new MaterialWeldingEN { Fu = 510e6 }, typeof(WeldingMaterialECEN), m => WeldFu(m), 510e6 },
        { new MaterialWeldingUSA { Fu = 482e6 }, typeof(WeldingMaterialAISC), m => WeldFu(m), 482e6 },
        { new MaterialWeldingAUS { Fu = 490e6 }, typeof(WeldingMaterialAUS), m => WeldFu(m), 490e6 },
        { new MaterialWeldingCAN { Fu = 490e6 }, typeof(WeldingMaterialCAN), m => WeldFu(m), 490e6 },
        { new MaterialWeldingCHN { Loading = PrideZa.DataModel.Materials.Welding.WeldLoadTypeCHN.Dynamic }, typeof(WeldingMaterialCHN),
            m => ((WeldingMaterialCHN)m).Loading, CI.StructModel.Libraries.Material.WeldLoadTypeCHN.Dynamic },
        { new MaterialWeldingRUS { WeldingType = WeldingTypeRUS.ANGLE_WELD_INSIDE_AREA }, typeof(WeldingMaterialRUS),
            m => ((WeldingMaterialRUS)m).WeldingType, WeldingTypeSNIP.ANGLE_WELD_INSIDE_AREA },
        { new MaterialWeldingHKG { EnElectrode = true }, typeof(WeldingMaterialHKG), m => ((WeldingMaterialHKG)m).EcenElectrode, true },
        { new MaterialWeldingIND { Fu = 410e6 }, typeof(WeldingMaterialIS), m => WeldFu(m), 410e6 },
        { new MaterialReinforcementEN { Fyk = 500e6, Class = Class.B }, typeof(MatReinforcementECEN),
            m => (((MatReinforcementECEN)m).Fyk, ((MatReinforcementECEN)m).Class), (500e6, ReinfClass.B) },
        { new MaterialReinforcementUSA { Fy = 420e6 }, typeof(MatReinforcementACI), m => ((MatReinforcementACI)m).Fy, 420e6 },
        { new MaterialReinforcementAUS { Fsy = 500e6 }, typeof(MatReinforcementAUS), m => ((MatReinforcementAUS)m).Fsy, 500e6 },
        { new MaterialReinforcementCAN { Fsy = 400e6 }, typeof(MatReinforcementCAN), m => ((MatReinforcementCAN)m).Fsy, 400e6 },
        { new DmBolt.MaterialBoltGradeEN { Fub = 800e6 }, typeof(MaterialBoltGrade), Bolt, (800e6, CountryCode.ECEN) },
        { new DmBolt.MaterialBoltGradeUSA { Fub = 827e6 }, typeof(MaterialBoltGrade), Bolt, (827e6, CountryCode.American) },
        { new DmBolt.MaterialBoltGradeAUS { Fub = 830e6 }, typeof(MaterialBoltGrade), Bolt, (830e6, CountryCode.Australia) },
        { new DmBolt.MaterialBoltGradeCAN { Fub = 825e6 }, typeof(MaterialBoltGrade), Bolt, (825e6, CountryCode.Canada) },
        { new DmBolt.MaterialBoltGradeCHN { Fub = 800e6 }, typeof(MaterialBoltGrade), Bolt, (800e6, CountryCode.CHN) },
        { new DmBolt.MaterialBoltGradeRUS { Fub = 800e6 }, typeof(MaterialBoltGrade), Bolt, (800e6, CountryCode.RUS) },
        { new DmBolt.MaterialBoltGradeHKG { Fub = 800e6 }, typeof(MaterialBoltGradeHKG), Bolt, (800e6, CountryCode.HKG) },
        { new DmBolt.MaterialBoltGradeIND { Fub = 800e6 }, typeof(MaterialBoltGrade), Bolt, (800e6, CountryCode.India) },
        { new DmStud.MaterialHeadedStudGradeEN { Fub = 450e6 }, typeof(MaterialHeadedStudGrade), Stud, (450e6, CountryCode.ECEN) },
        { new DmStud.MaterialHeadedStudGradeUSA { Fub = 414e6 }, typeof(MaterialHeadedStudGrade), Stud, (414e6, CountryCode.American) },
        { new DmStud.MaterialHeadedStudGradeAUS { Fub = 410e6 }, typeof(MaterialHeadedStudGrade), Stud, (410e6, CountryCode.Australia) },
        { new DmStud.MaterialHeadedStudGradeCAN { Fub = 415e6 }, typeof(MaterialHeadedStudGrade), Stud, (415e6, CountryCode.Canada) },
    };

    /// <summary>
    /// Each row arrives as source, expected exact type, reader and expected value.
    /// </summary>
    [Theory]
    [MemberData(nameof(Materials))]
    public void Convert_TurnsEachMaterialIntoItsStructModelMaterialWithItsStrength(
        MaterialBase source, Type expectedType, Func<IMaterial, object> read, object expected)
    {
        // with copies the record and sets Name and E, so every row also checks that these two
        // shared fields pass through its specific converter.
        IMaterial result = MaterialToSmConverters.Convert(source with { Name = "M1", E = 200e9 });

        // IsType requires the exact type, not a derived one, which is how the HKG bolt row's
        // MaterialBoltGradeHKG is told apart from the MaterialBoltGrade of the other bolt rows.
        Assert.IsType(expectedType, result);
        Assert.Equal(("M1", 200e9), (result.Name, result.E));
        // Values compare as boxed objects, so doubles must match exactly; for example, 345e6 from
        // the CHN thickness table.
        Assert.Equal(expected, read(result));
    }

    [Fact]
    public void Convert_RefusesAMaterialWithoutConverter()
    {
        // A timber source has no converter, so Convert must throw NotSupportedException rather
        // than return anything.
        Assert.Throws<NotSupportedException>(() => MaterialToSmConverters.Convert(new MaterialTimber()));
    }

    [Fact]
    public void SmToConcreteEn2023_MakesADataModelConcreteWithANewId()
    {
        var source = new MatConcreteEN2023 { Name = "C30/37", Fck = 30e6, AggregateType = ConcAggregateTypeEN2023.Limestone };
        // The same converter instance is used twice, to show that each Convert call makes its own
        // Id.
        var converter = new SmToMaterialConcreteEn2023Converter();

        MaterialConcreteEN2023 first = converter.Convert(source);
        MaterialConcreteEN2023 second = converter.Convert(source);

        // The Id must be neither Guid.Empty nor shared between two conversions of the same source.
        Assert.NotEqual(Guid.Empty, first.Id);
        Assert.NotEqual(first.Id, second.Id);
        // Name and Fck carry over, and Limestone in ConcAggregateTypeEN2023 must come out as
        // Limestone in AggregateTypeEN2023.
        Assert.Equal(("C30/37", 30e6, AggregateTypeEN2023.Limestone), (first.Name, first.Fck, first.AggregateType));
    }

    [Fact]
    public void SmToReinforcementEn_MakesADataModelReinforcementWithANewIdAndItsDiagram()
    {
        // The name reads B500B but Class is C; the expected Class.C shows that the class is taken
        // from the Class property.
        var source = new MatReinforcementECEN
        {
            Name = "B500B", Fyk = 500e6, Class = ReinfClass.C,
            UserDiagram = [new DiagramPoint(0, 0), new DiagramPoint(0.0025, 500e6)],
        };

        MaterialReinforcementEN result = new SmToMaterialReinforcementEnConverter().Convert(source);

        Assert.NotEqual(Guid.Empty, result.Id);
        // A second, separate converter instance also gives a different Id.
        Assert.NotEqual(result.Id, new SmToMaterialReinforcementEnConverter().Convert(source).Id);
        // Fyk carries over unchanged, and ReinfClass.C maps to Class.C of the data model.
        Assert.Equal((500e6, Class.C), (result.Fyk, result.Class));
        // The source diagram points, (0, 0) and (0.0025, 500e6), must reappear in the same order
        // as Point2D values.
        Assert.Equal(new Point2D[] { new(0, 0), new(0.0025, 500e6) }, result.UserDiagram.Points);
    }
}
