/*
 * Bolt grades. A bolt grade of the structural model names its design code; it becomes the source
 * bolt grade of that code. The HKG grade carries its design strengths and has its own converter.
 */
using System;
using CI;
using CI.DataModel;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Common;
using Tgt = PrideZa.DataModel.Source.Materials.BoltGrade;
using SmBoltGrade = CI.StructModel.Libraries.Material.MaterialBoltGrade;
using SmBoltGradeHKG = CI.StructModel.Libraries.Material.HKG.MaterialBoltGradeHKG;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source.BoltGrade;

/// <summary>
/// Picks the bolt grade type of the source's design code and copies its strengths; the base
/// converter adds the name, id, elastic, mass and thermal values and logs the start, success or
/// failure.
/// </summary>
public class MaterialBoltGradeConverter(IMaterialConverterLogger logger) : SmMaterialConverter<SmBoltGrade, Tgt.MaterialBoltGrade>(logger)
{
    /// <summary>
    /// A record with expression copies the empty grade from OfCode and keeps its runtime type, so a
    /// CHN source stays a MaterialBoltGradeCHN after Fub, Fyb and Elongation are set, and again
    /// after the base's own with.
    /// </summary>
    protected override Tgt.MaterialBoltGrade CodeValues(IConverterContext<IModelItem, Entity> ctx, SmBoltGrade source) =>
        OfCode(source.Code) with { Fub = source.fub, Fyb = source.fyb, Elongation = source.Elongation };

    /// <summary>
    /// Gives an empty grade of the code's type, e.g. CountryCode.India gives MaterialBoltGradeIND;
    /// any other code throws NotSupportedException, which the base logs as failed and rethrows.
    /// </summary>
    private static Tgt.MaterialBoltGrade OfCode(CountryCode code) => code switch
    {
        CountryCode.ECEN => new Tgt.MaterialBoltGradeEN(),
        CountryCode.American => new Tgt.MaterialBoltGradeUSA(),
        CountryCode.Canada => new Tgt.MaterialBoltGradeCAN(),
        CountryCode.Australia => new Tgt.MaterialBoltGradeAUS(),
        CountryCode.RUS => new Tgt.MaterialBoltGradeRUS(),
        CountryCode.CHN => new Tgt.MaterialBoltGradeCHN(),
        CountryCode.India => new Tgt.MaterialBoltGradeIND(),
        CountryCode.HKG => new Tgt.MaterialBoltGradeHKG(),
        _ => throw new NotSupportedException($"Bolt grades of design code {code} are not supported."),
    };
}

/// <summary>
/// Converts the HKG bolt grade type, which carries Ps, Pt and Pbb besides the common strengths.
/// </summary>
public class MaterialBoltGradeHKGConverter(IMaterialConverterLogger logger) : SmMaterialConverter<SmBoltGradeHKG, Tgt.MaterialBoltGradeHKG>(logger)
{
    /// <summary>
    /// Built directly rather than through OfCode, so the HKG-only values are copied too; the base
    /// then sets the common values on this object.
    /// </summary>
    protected override Tgt.MaterialBoltGradeHKG CodeValues(IConverterContext<IModelItem, Entity> ctx, SmBoltGradeHKG source) => new Tgt.MaterialBoltGradeHKG
    {
        Fub = source.fub,
        Fyb = source.fyb,
        Elongation = source.Elongation,
        Ps = source.Ps,
        Pt = source.Pt,
        Pbb = source.Pbb,
    };
}
