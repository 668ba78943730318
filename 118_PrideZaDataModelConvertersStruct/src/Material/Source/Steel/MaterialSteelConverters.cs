/*
 * Structural steels of each design code. The common base copies fy and fu; each code's converter
 * copies the values its source steel carries, and the thickness-dependent strength table goes
 * through the strength converter where the source steel has one (AUS, CHN, HKG, IND).
 */
using CI.DataModel;
using CI.StructModel.Libraries.Material;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Common;
using Aus = CI.StructModel.Libraries.Material.AUS;
using Aci = CI.StructModel.Libraries.Material.American;
using Can = CI.StructModel.Libraries.Material.Canadian;
using Chn = CI.StructModel.Libraries.Material.CHN;
using En = CI.StructModel.Libraries.Material.ECEN;
using Hkg = CI.StructModel.Libraries.Material.HKG;
using Ind = CI.StructModel.Libraries.Material.IND;
using Rus = CI.StructModel.Libraries.Material.RUS;
using Tgt = PrideZa.DataModel.Source.Materials.Steel;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source.Steel;

public abstract class MaterialSteelSourceConverter<TSource, TTarget> : SmMaterialConverter<TSource, TTarget>
    where TSource : class, IMatSteel
    where TTarget : Tgt.MaterialSteel
{
    protected MaterialSteelSourceConverter(IMaterialConverterLogger logger) : base(logger)
    {
    }

    protected abstract TTarget SteelValues(TSource source);

    protected sealed override TTarget CodeValues(IConverterContext<IModelItem, Entity> ctx, TSource source) =>
        SteelValues(source) with { Fy = source.fy, Fu = source.fu };
}

/// <summary>
/// A steel with a thickness range of no code of its own here (the SIA steels, which follow EN 1993)
/// becomes an EN steel. It logs nothing.
/// </summary>
public class MaterialSteelConverter() : MaterialSteelSourceConverter<MatSteelWithThickRange, Tgt.MaterialSteelEN>(null)
{
    protected override Tgt.MaterialSteelEN SteelValues(MatSteelWithThickRange source) =>
        new Tgt.MaterialSteelEN { Fy40 = source.fy40, Fu40 = source.fu40 };
}

/// <summary>The EN source steel holds no strength table; fy40 and fu40 stand for it.</summary>
public class MaterialSteelENConverter(SteelDiagramTypeConverter diagramTypeConverter, MaterialStrengthConverter strengthConverter, IMaterialConverterLogger logger)
    : MaterialSteelSourceConverter<En.MatSteelECEN, Tgt.MaterialSteelEN>(logger)
{
    protected override Tgt.MaterialSteelEN SteelValues(En.MatSteelECEN source) => new Tgt.MaterialSteelEN
    {
        Fy40 = source.fy40,
        Fu40 = source.fu40,
        StressStrainDiagramType = diagramTypeConverter.Convert(source.DiagramType),
    };
}

/// <summary>ASTM steels keep their strengths at every thickness.</summary>
public class MaterialSteelUSAConverter(IMaterialConverterLogger logger) : MaterialSteelSourceConverter<Aci.MatSteelASTM, Tgt.MaterialSteelUSA>(logger)
{
    protected override Tgt.MaterialSteelUSA SteelValues(Aci.MatSteelASTM source) => new Tgt.MaterialSteelUSA { Fy40 = source.fy, Fu40 = source.fu };
}

public class MaterialSteelAUSConverter(MaterialStrengthConverter strengthConverter, IMaterialConverterLogger logger)
    : MaterialSteelSourceConverter<Aus.MatSteelAUS, Tgt.MaterialSteelAUS>(logger)
{
    protected override Tgt.MaterialSteelAUS SteelValues(Aus.MatSteelAUS source) => new Tgt.MaterialSteelAUS
    {
        PhiOMFy = source.PhiOMFy,
        PhiOMFu = source.PhiOMFu,
        MaterialStrength = strengthConverter.Convert(source.MaterialStrength),
    };
}

public class MaterialSteelCANConverter(IMaterialConverterLogger logger) : MaterialSteelSourceConverter<Can.MatSteelCAN, Tgt.MaterialSteelCAN>(logger)
{
    protected override Tgt.MaterialSteelCAN SteelValues(Can.MatSteelCAN source) => new Tgt.MaterialSteelCAN();
}

public class MaterialSteelHKGConverter(MaterialStrengthConverter strengthConverter, IMaterialConverterLogger logger)
    : MaterialSteelSourceConverter<Hkg.MatSteelHKG, Tgt.MaterialSteelHKG>(logger)
{
    protected override Tgt.MaterialSteelHKG SteelValues(Hkg.MatSteelHKG source) => new Tgt.MaterialSteelHKG
    {
        GammaOVfy = source.GammaOVfy,
        GammaOVfu = source.GammaOVfu,
        MaterialStrength = strengthConverter.Convert(source.MaterialStrength),
    };
}

public class MaterialSteelINDConverter(MaterialStrengthConverter strengthConverter, IMaterialConverterLogger logger)
    : MaterialSteelSourceConverter<Ind.MatSteelIND, Tgt.MaterialSteelIND>(logger)
{
    protected override Tgt.MaterialSteelIND SteelValues(Ind.MatSteelIND source) => new Tgt.MaterialSteelIND
    {
        GammaOVfy = source.GammaOVfy,
        GammaOVfu = source.GammaOVfu,
        MaterialStrength = strengthConverter.Convert(source.MaterialStrength),
    };
}

public class MaterialSteelCHNConverter(MaterialStrengthConverter strengthConverter, IMaterialConverterLogger logger)
    : MaterialSteelSourceConverter<Chn.MatSteelCHN, Tgt.MaterialSteelCHN>(logger)
{
    protected override Tgt.MaterialSteelCHN SteelValues(Chn.MatSteelCHN source) => new Tgt.MaterialSteelCHN
    {
        PhiOMFy = source.PhiOMFy,
        PhiOMFu = source.PhiOMFu,
        MaterialStrength = strengthConverter.Convert(source.MaterialStrength),
    };
}

/// <summary>The RUS source steel holds no strength table; GammaM stands for the code's values.</summary>
public class MaterialSteelRUSConverter(MaterialStrengthConverter strengthConverter, IMaterialConverterLogger logger)
    : MaterialSteelSourceConverter<Rus.MatSteelRUS, Tgt.MaterialSteelRUS>(logger)
{
    protected override Tgt.MaterialSteelRUS SteelValues(Rus.MatSteelRUS source) => new Tgt.MaterialSteelRUS { GammaM = source.GammaM };
}
