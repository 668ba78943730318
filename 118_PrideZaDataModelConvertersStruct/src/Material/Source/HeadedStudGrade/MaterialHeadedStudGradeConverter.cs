/*
 * Headed stud grades: a grade of the structural model names its design code and becomes the source
 * grade of that code (EN, USA, CAN, AUS).
 */
using System;
using CI;
using CI.DataModel;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.StructuralModel.Material.Source.Common;
using Tgt = PrideZa.DataModel.Source.Materials.HeadedStudGrade;
using SmHeadedStudGrade = CI.StructModel.Libraries.Material.MaterialHeadedStudGrade;

namespace PrideZa.DataModel.Converters.StructuralModel.Material.Source.HeadedStudGrade;

/// <summary>
/// Unlike the other material families, one converter serves every code: the code is read from the
/// source grade at conversion time rather than fixed by the generic types.
/// </summary>
public class MaterialHeadedStudGradeConverter(IMaterialConverterLogger logger) : SmMaterialConverter<SmHeadedStudGrade, Tgt.MaterialHeadedStudGrade>(logger)
{
    /// <summary>
    /// OfCode supplies an empty record of the right code, and fub, fyb and Elongation are then
    /// copied onto it, so every supported code receives the same three values. For example, a grade
    /// with Code ECEN yields a MaterialHeadedStudGradeEN carrying the source's fub, fyb and
    /// Elongation.
    /// </summary>
    protected override Tgt.MaterialHeadedStudGrade CodeValues(IConverterContext<IModelItem, Entity> ctx, SmHeadedStudGrade source) =>
        OfCode(source.Code) with { Fub = source.fub, Fyb = source.fyb, Elongation = source.Elongation };

    /// <summary>
    /// Any code other than the four listed, for example CHN, throws NotSupportedException with the
    /// code named in its message.
    /// </summary>
    private static Tgt.MaterialHeadedStudGrade OfCode(CountryCode code) => code switch
    {
        CountryCode.ECEN => new Tgt.MaterialHeadedStudGradeEN(),
        CountryCode.American => new Tgt.MaterialHeadedStudGradeUSA(),
        CountryCode.Canada => new Tgt.MaterialHeadedStudGradeCAN(),
        CountryCode.Australia => new Tgt.MaterialHeadedStudGradeAUS(),
        _ => throw new NotSupportedException($"Headed stud grades of design code {code} are not supported."),
    };
}
