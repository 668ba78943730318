/*
 * Registers the mappers that tie each PrideZa.DataModel.Source.Materials domain type to its
 * version 1 DTO class: one entity mapper per entity type and one value mapper for the single value
 * type. The using directives bring in both the domain namespaces and the matching DTO namespaces,
 * because each mapper names a domain type and a DTO type as its two type arguments. Each factory
 * method builds a new array of new mapper instances on every call, so callers share no mapper
 * objects. A domain type absent from these lists gets no mapper from this class.
 */
using PrideZa.DataModel.Serialization.Dto.Source.Materials.BoltGrade;
using PrideZa.DataModel.Serialization.Dto.Source.Materials.Concrete;
using PrideZa.DataModel.Serialization.Dto.Source.Materials.HeadedStudGrade;
using PrideZa.DataModel.Serialization.Dto.Source.Materials.PrestressSteel;
using PrideZa.DataModel.Serialization.Dto.Source.Materials.Reinforcement;
using PrideZa.DataModel.Serialization.Dto.Source.Materials.Steel;
using PrideZa.DataModel.Serialization.Dto.Source.Materials.Steel.MaterialStrength;
using PrideZa.DataModel.Serialization.Dto.Source.Materials.Welding;
using PrideZa.DataModel.Source.Materials.BoltGrade;
using PrideZa.DataModel.Source.Materials.Concrete;
using PrideZa.DataModel.Source.Materials.HeadedStudGrade;
using PrideZa.DataModel.Source.Materials.PrestressSteel;
using PrideZa.DataModel.Source.Materials.Reinforcement;
using PrideZa.DataModel.Source.Materials.Steel;
using PrideZa.DataModel.Source.Materials.Steel.MaterialStrength;
using PrideZa.DataModel.Source.Materials.Welding;

using PrideZa.DataModel.Serialization.Dto.Memberwise;

namespace PrideZa.DataModel.Serialization.Dto.Memberwise;

/// <summary>The DTOs of the PrideZa.DataModel.Source.Materials types, each mapped member by member; one version each.</summary>
internal static class SourceMaterialsDtos
{
    /// <summary>
    /// Lists the entity mappers ordered by domain type name, each domain type once. The DTO type
    /// argument is always the domain type name plus Dto_v1. Within each family, the by-name type
    /// and the full Material type of a region are separate entries, so a new region in such a
    /// family needs two lines here. MaterialStrengthOnThickness and WeldData appear here as
    /// entities. The level type used with MaterialStrengthOnThickness is registered through
    /// ValueMappers instead.
    /// </summary>
    internal static IReadOnlyList<IEntityDtoMapper> EntityMappers() => new IEntityDtoMapper[]
    {
        new MemberwiseEntityMapper<BoltGradeAUSMaterialByName, BoltGradeAUSMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<BoltGradeCANMaterialByName, BoltGradeCANMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<BoltGradeCHNMaterialByName, BoltGradeCHNMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<BoltGradeENMaterialByName, BoltGradeENMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<BoltGradeHKGMaterialByName, BoltGradeHKGMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<BoltGradeINDMaterialByName, BoltGradeINDMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<BoltGradeRUSMaterialByName, BoltGradeRUSMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<BoltGradeUSAMaterialByName, BoltGradeUSAMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<ConcreteAUSMaterialByName, ConcreteAUSMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<ConcreteCANMaterialByName, ConcreteCANMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<ConcreteCHNMaterialByName, ConcreteCHNMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<ConcreteENMaterialByName, ConcreteENMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<ConcreteHKGMaterialByName, ConcreteHKGMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<ConcreteINDMaterialByName, ConcreteINDMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<ConcreteRUSMaterialByName, ConcreteRUSMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<ConcreteUSAMaterialByName, ConcreteUSAMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<HeadedStudGradeAUSMaterialByName, HeadedStudGradeAUSMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<HeadedStudGradeCANMaterialByName, HeadedStudGradeCANMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<HeadedStudGradeENMaterialByName, HeadedStudGradeENMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<HeadedStudGradeUSAMaterialByName, HeadedStudGradeUSAMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<MaterialBoltGradeAUS, MaterialBoltGradeAUSDto_v1>(),
        new MemberwiseEntityMapper<MaterialBoltGradeCAN, MaterialBoltGradeCANDto_v1>(),
        new MemberwiseEntityMapper<MaterialBoltGradeCHN, MaterialBoltGradeCHNDto_v1>(),
        new MemberwiseEntityMapper<MaterialBoltGradeEN, MaterialBoltGradeENDto_v1>(),
        new MemberwiseEntityMapper<MaterialBoltGradeHKG, MaterialBoltGradeHKGDto_v1>(),
        new MemberwiseEntityMapper<MaterialBoltGradeIND, MaterialBoltGradeINDDto_v1>(),
        new MemberwiseEntityMapper<MaterialBoltGradeRUS, MaterialBoltGradeRUSDto_v1>(),
        new MemberwiseEntityMapper<MaterialBoltGradeUSA, MaterialBoltGradeUSADto_v1>(),
        new MemberwiseEntityMapper<MaterialConcreteAUS, MaterialConcreteAUSDto_v1>(),
        new MemberwiseEntityMapper<MaterialConcreteCAN, MaterialConcreteCANDto_v1>(),
        new MemberwiseEntityMapper<MaterialConcreteCHN, MaterialConcreteCHNDto_v1>(),
        new MemberwiseEntityMapper<MaterialConcreteEN, MaterialConcreteENDto_v1>(),
        new MemberwiseEntityMapper<MaterialConcreteHKG, MaterialConcreteHKGDto_v1>(),
        new MemberwiseEntityMapper<MaterialConcreteIND, MaterialConcreteINDDto_v1>(),
        new MemberwiseEntityMapper<MaterialConcreteRUS, MaterialConcreteRUSDto_v1>(),
        new MemberwiseEntityMapper<MaterialConcreteUSA, MaterialConcreteUSADto_v1>(),
        new MemberwiseEntityMapper<MaterialHeadedStudGradeAUS, MaterialHeadedStudGradeAUSDto_v1>(),
        new MemberwiseEntityMapper<MaterialHeadedStudGradeCAN, MaterialHeadedStudGradeCANDto_v1>(),
        new MemberwiseEntityMapper<MaterialHeadedStudGradeEN, MaterialHeadedStudGradeENDto_v1>(),
        new MemberwiseEntityMapper<MaterialHeadedStudGradeUSA, MaterialHeadedStudGradeUSADto_v1>(),
        new MemberwiseEntityMapper<MaterialPrestressSteelEN, MaterialPrestressSteelENDto_v1>(),
        new MemberwiseEntityMapper<MaterialReinforcementAUS, MaterialReinforcementAUSDto_v1>(),
        new MemberwiseEntityMapper<MaterialReinforcementCAN, MaterialReinforcementCANDto_v1>(),
        new MemberwiseEntityMapper<MaterialReinforcementCHN, MaterialReinforcementCHNDto_v1>(),
        new MemberwiseEntityMapper<MaterialReinforcementEN, MaterialReinforcementENDto_v1>(),
        new MemberwiseEntityMapper<MaterialReinforcementHKG, MaterialReinforcementHKGDto_v1>(),
        new MemberwiseEntityMapper<MaterialReinforcementIND, MaterialReinforcementINDDto_v1>(),
        new MemberwiseEntityMapper<MaterialReinforcementRUS, MaterialReinforcementRUSDto_v1>(),
        new MemberwiseEntityMapper<MaterialReinforcementUSA, MaterialReinforcementUSADto_v1>(),
        new MemberwiseEntityMapper<MaterialSteelAUS, MaterialSteelAUSDto_v1>(),
        new MemberwiseEntityMapper<MaterialSteelCAN, MaterialSteelCANDto_v1>(),
        new MemberwiseEntityMapper<MaterialSteelCHN, MaterialSteelCHNDto_v1>(),
        new MemberwiseEntityMapper<MaterialSteelEN, MaterialSteelENDto_v1>(),
        new MemberwiseEntityMapper<MaterialSteelHKG, MaterialSteelHKGDto_v1>(),
        new MemberwiseEntityMapper<MaterialSteelIND, MaterialSteelINDDto_v1>(),
        new MemberwiseEntityMapper<MaterialSteelRUS, MaterialSteelRUSDto_v1>(),
        new MemberwiseEntityMapper<MaterialSteelUSA, MaterialSteelUSADto_v1>(),
        new MemberwiseEntityMapper<MaterialStrengthOnThickness, MaterialStrengthOnThicknessDto_v1>(),
        new MemberwiseEntityMapper<MaterialWeldingAUS, MaterialWeldingAUSDto_v1>(),
        new MemberwiseEntityMapper<MaterialWeldingCAN, MaterialWeldingCANDto_v1>(),
        new MemberwiseEntityMapper<MaterialWeldingCHN, MaterialWeldingCHNDto_v1>(),
        new MemberwiseEntityMapper<MaterialWeldingEN, MaterialWeldingENDto_v1>(),
        new MemberwiseEntityMapper<MaterialWeldingHKG, MaterialWeldingHKGDto_v1>(),
        new MemberwiseEntityMapper<MaterialWeldingIND, MaterialWeldingINDDto_v1>(),
        new MemberwiseEntityMapper<MaterialWeldingRUS, MaterialWeldingRUSDto_v1>(),
        new MemberwiseEntityMapper<MaterialWeldingUSA, MaterialWeldingUSADto_v1>(),
        new MemberwiseEntityMapper<PrestressSteelENMaterialByName, PrestressSteelENMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<ReinforcementAUSMaterialByName, ReinforcementAUSMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<ReinforcementCANMaterialByName, ReinforcementCANMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<ReinforcementCHNMaterialByName, ReinforcementCHNMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<ReinforcementENMaterialByName, ReinforcementENMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<ReinforcementHKGMaterialByName, ReinforcementHKGMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<ReinforcementINDMaterialByName, ReinforcementINDMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<ReinforcementRUSMaterialByName, ReinforcementRUSMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<ReinforcementUSAMaterialByName, ReinforcementUSAMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<SteelAUSMaterialByName, SteelAUSMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<SteelCANMaterialByName, SteelCANMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<SteelCHNMaterialByName, SteelCHNMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<SteelENMaterialByName, SteelENMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<SteelHKGMaterialByName, SteelHKGMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<SteelINDMaterialByName, SteelINDMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<SteelRUSMaterialByName, SteelRUSMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<SteelUSAMaterialByName, SteelUSAMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<WeldData, WeldDataDto_v1>(),
        new MemberwiseEntityMapper<WeldingAUSMaterialByName, WeldingAUSMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<WeldingCANMaterialByName, WeldingCANMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<WeldingCHNMaterialByName, WeldingCHNMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<WeldingENMaterialByName, WeldingENMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<WeldingHKGMaterialByName, WeldingHKGMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<WeldingINDMaterialByName, WeldingINDMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<WeldingRUSMaterialByName, WeldingRUSMaterialByNameDto_v1>(),
        new MemberwiseEntityMapper<WeldingUSAMaterialByName, WeldingUSAMaterialByNameDto_v1>(),
    };

    /// <summary>
    /// Returns a one-element array built anew on each call, pairing
    /// MaterialStrengthOnThicknessLevel with its DTO through MemberwiseValueMapper rather than
    /// MemberwiseEntityMapper. Any further value type of these namespaces would need its own line
    /// here to be mapped by this class.
    /// </summary>
    internal static IReadOnlyList<IValueDtoMapper> ValueMappers() => new IValueDtoMapper[]
    {
        new MemberwiseValueMapper<MaterialStrengthOnThicknessLevel, MaterialStrengthOnThicknessLevelDto_v1>(),
    };
}
