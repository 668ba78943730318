using System.Reflection;
using PrideZa.DataModel.Serialization.Dto.Materials;
using PrideZa.DataModel.Serialization.Migrations;

namespace PrideZa.DataModel.Serialization.Slices;

/// <summary>
/// The serialization members of the material DTOs: bolt grades, concrete, headed-stud grades, prestressing steel,
/// reinforcement, steel, timber and welding of the check model.
/// </summary>
public sealed class MaterialsSerializationSlice : ISerializationSlice
{
    public Assembly SliceAssembly => typeof(MaterialsSerializationSlice).Assembly;

    public IReadOnlyList<DtoTypeRegistration> Registrations() => MaterialDtos.Registrations();

    public IReadOnlyList<IEntityDtoMapper> EntityMappers() => MaterialDtos.EntityMappers();

    public IReadOnlyList<IValueDtoMapper> ValueMappers() => MaterialDtos.ValueMappers();

    public IReadOnlyList<IDtoMigration> Migrations() => [new MaterialReinforcementENDtoV1ToV2Migration()];
}
