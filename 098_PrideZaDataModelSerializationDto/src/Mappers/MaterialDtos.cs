/*
 * Collects the material DTO mappers and derives the type registrations from them. EntityMappers
 * and ValueMappers each build a new array of new mapper instances on every call, and no state is
 * kept between calls. Registrations calls both, takes TypeId, Version and DtoType from every
 * mapper and marks each one current. It then adds by hand the older reinforcement EN DTO as not
 * current. The list comes out as the 49 entity registrations, then that older type, then the one
 * value registration, 51 in all.
 */
using PrideZa.DataModel.Materials.BoltGrade;
using PrideZa.DataModel.Materials.Concrete;
using PrideZa.DataModel.Materials.HeadedStudGrade;
using PrideZa.DataModel.Materials.PrestressSteel;
using PrideZa.DataModel.Materials.Reinforcement;
using PrideZa.DataModel.Materials.Steel;
using PrideZa.DataModel.Materials.Steel.MaterialStrength;
using PrideZa.DataModel.Materials.Timber;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Serialization.Dto.Materials.BoltGrade;
using PrideZa.DataModel.Serialization.Dto.Materials.Concrete;
using PrideZa.DataModel.Serialization.Dto.Materials.HeadedStudGrade;
using PrideZa.DataModel.Serialization.Dto.Materials.PrestressSteel;
using PrideZa.DataModel.Serialization.Dto.Materials.Reinforcement;
using PrideZa.DataModel.Serialization.Dto.Materials.Steel;
using PrideZa.DataModel.Serialization.Dto.Materials.Steel.MaterialStrength;
using PrideZa.DataModel.Serialization.Dto.Materials.Timber;
using PrideZa.DataModel.Serialization.Dto.Materials.Welding;

namespace PrideZa.DataModel.Serialization.Dto.Materials;

/// <summary>
/// The material DTOs of this assembly: their registrations and mappers. Every entity DTO is mapped member by member
/// to the material of the same name (<see cref="MaterialMapper{TEntity,TDto}"/>). The one version below the current
/// one, materials-material-reinforcement-en 1, has a migration.
/// </summary>
internal static class MaterialDtos
{
    internal static IReadOnlyList<DtoTypeRegistration> Registrations()
    {
        // Each entity mapper contributes its own TypeId, Version and DtoType, always as current.
        // For example, the MaterialMapper for MaterialBoltGradeHKG and MaterialBoltGradeHKGDto_v1
        // yields that DTO type as one current registration.
        List<DtoTypeRegistration> registrations = EntityMappers()
            .Select(mapper => new DtoTypeRegistration(mapper.TypeId, mapper.Version, mapper.DtoType, isCurrent: true))
            .ToList();
        // This is the only registration written by hand. The reinforcement EN mapper in
        // EntityMappers uses MaterialReinforcementENDto_v2, so without this line the _v1 type
        // would not be registered at all. It is marked not current and placed right after the
        // entity registrations.
        registrations.Add(new DtoTypeRegistration("materials-material-reinforcement-en", 1, typeof(MaterialReinforcementENDto_v1), isCurrent: false));
        // The value mapper registrations come last, and they are also marked current.
        registrations.AddRange(ValueMappers().Select(mapper => new DtoTypeRegistration(mapper.TypeId, mapper.Version, mapper.DtoType, isCurrent: true)));
        return registrations;
    }

    /// <summary>
    /// Lists one MaterialMapper per material class, each paired with its DTO class. Adding a line
    /// here is enough for Registrations to register that DTO as current, with no other list to
    /// update.
    /// </summary>
    internal static IReadOnlyList<IEntityDtoMapper> EntityMappers()
    {
        // The groups run bolt grade, concrete, headed stud grade, prestress steel, reinforcement,
        // steel, strength on thickness, timber, welding and the placeholder steel, 49 mappers in
        // all.
        return new IEntityDtoMapper[]
        {
            new MaterialMapper<MaterialBoltGradeAUS, MaterialBoltGradeAUSDto_v1>(),
            new MaterialMapper<MaterialBoltGradeCAN, MaterialBoltGradeCANDto_v1>(),
            new MaterialMapper<MaterialBoltGradeCHN, MaterialBoltGradeCHNDto_v1>(),
            new MaterialMapper<MaterialBoltGradeEN, MaterialBoltGradeENDto_v1>(),
            new MaterialMapper<MaterialBoltGradeHKG, MaterialBoltGradeHKGDto_v1>(),
            new MaterialMapper<MaterialBoltGradeIND, MaterialBoltGradeINDDto_v1>(),
            new MaterialMapper<MaterialBoltGradeRUS, MaterialBoltGradeRUSDto_v1>(),
            new MaterialMapper<MaterialBoltGradeUSA, MaterialBoltGradeUSADto_v1>(),
            new MaterialMapper<MaterialConcreteAUS, MaterialConcreteAUSDto_v1>(),
            new MaterialMapper<MaterialConcreteCAN, MaterialConcreteCANDto_v1>(),
            new MaterialMapper<MaterialConcreteCHN, MaterialConcreteCHNDto_v1>(),
            new MaterialMapper<MaterialConcreteEN, MaterialConcreteENDto_v1>(),
            new MaterialMapper<MaterialConcreteEN2023, MaterialConcreteEN2023Dto_v1>(),
            new MaterialMapper<MaterialConcreteHKG, MaterialConcreteHKGDto_v1>(),
            new MaterialMapper<MaterialConcreteIND, MaterialConcreteINDDto_v1>(),
            new MaterialMapper<MaterialConcreteRUS, MaterialConcreteRUSDto_v1>(),
            new MaterialMapper<MaterialConcreteUSA, MaterialConcreteUSADto_v1>(),
            new MaterialMapper<MaterialHeadedStudGradeAUS, MaterialHeadedStudGradeAUSDto_v1>(),
            new MaterialMapper<MaterialHeadedStudGradeCAN, MaterialHeadedStudGradeCANDto_v1>(),
            new MaterialMapper<MaterialHeadedStudGradeEN, MaterialHeadedStudGradeENDto_v1>(),
            new MaterialMapper<MaterialHeadedStudGradeUSA, MaterialHeadedStudGradeUSADto_v1>(),
            new MaterialMapper<MaterialPrestressSteelAUS, MaterialPrestressSteelAUSDto_v1>(),
            new MaterialMapper<MaterialPrestressSteelEN, MaterialPrestressSteelENDto_v1>(),
            new MaterialMapper<MaterialPrestressSteelUSA, MaterialPrestressSteelUSADto_v1>(),
            new MaterialMapper<MaterialReinforcementAUS, MaterialReinforcementAUSDto_v1>(),
            new MaterialMapper<MaterialReinforcementCAN, MaterialReinforcementCANDto_v1>(),
            new MaterialMapper<MaterialReinforcementEN, MaterialReinforcementENDto_v2>(),
            new MaterialMapper<MaterialReinforcementGFRP, MaterialReinforcementGFRPDto_v1>(),
            new MaterialMapper<MaterialReinforcementSIA, MaterialReinforcementSIADto_v1>(),
            new MaterialMapper<MaterialReinforcementUSA, MaterialReinforcementUSADto_v1>(),
            new MaterialMapper<MaterialSteelAUS, MaterialSteelAUSDto_v1>(),
            new MaterialMapper<MaterialSteelCAN, MaterialSteelCANDto_v1>(),
            new MaterialMapper<MaterialSteelCHN, MaterialSteelCHNDto_v1>(),
            new MaterialMapper<MaterialSteelEN, MaterialSteelENDto_v1>(),
            new MaterialMapper<MaterialSteelHKG, MaterialSteelHKGDto_v1>(),
            new MaterialMapper<MaterialSteelIND, MaterialSteelINDDto_v1>(),
            new MaterialMapper<MaterialSteelRUS, MaterialSteelRUSDto_v1>(),
            new MaterialMapper<MaterialSteelUSA, MaterialSteelUSADto_v1>(),
            new MaterialMapper<MaterialStrengthOnThickness, MaterialStrengthOnThicknessDto_v1>(),
            new MaterialMapper<MaterialTimber, MaterialTimberDto_v1>(),
            new MaterialMapper<MaterialWeldingAUS, MaterialWeldingAUSDto_v1>(),
            new MaterialMapper<MaterialWeldingCAN, MaterialWeldingCANDto_v1>(),
            new MaterialMapper<MaterialWeldingCHN, MaterialWeldingCHNDto_v1>(),
            new MaterialMapper<MaterialWeldingEN, MaterialWeldingENDto_v1>(),
            new MaterialMapper<MaterialWeldingHKG, MaterialWeldingHKGDto_v1>(),
            new MaterialMapper<MaterialWeldingIND, MaterialWeldingINDDto_v1>(),
            new MaterialMapper<MaterialWeldingRUS, MaterialWeldingRUSDto_v1>(),
            new MaterialMapper<MaterialWeldingUSA, MaterialWeldingUSADto_v1>(),
            new MaterialMapper<PlaceholderMaterialSteel, PlaceholderMaterialSteelDto_v1>(),
        };
    }

    /// <summary>
    /// Mappers of the IValueDtoMapper kind are kept apart from the entity mappers and registered
    /// after them. This array, too, is new on each call.
    /// </summary>
    internal static IReadOnlyList<IValueDtoMapper> ValueMappers()
    {
        // MaterialStrengthOnThicknessLevelMapper is the only value mapper, while
        // MaterialStrengthOnThickness itself is mapped among the entity mappers.
        return new IValueDtoMapper[] { new MaterialStrengthOnThicknessLevelMapper() };
    }
}
