using System.Reflection;
using PrideZa.DataModel.Serialization.Generated;
using PrideZa.DataModel.Serialization.Migrations;

namespace PrideZa.DataModel.Serialization.Slices;

/// <summary>
/// The serialization members of the checkbot assembly: the project, check model, connection check and result
/// DTOs, the geometric/physical/analytical mapping DTOs, their mappers, and the migrations between their versions.
/// </summary>
public sealed class CheckbotSerializationSlice : ISerializationSlice
{
    public Assembly SliceAssembly => typeof(CheckbotSerializationSlice).Assembly;

    public IReadOnlyList<DtoTypeRegistration> Registrations() => GeneratedDtos.Registrations();

    public IReadOnlyList<IEntityDtoMapper> EntityMappers() => GeneratedDtos.EntityMappers();

    public IReadOnlyList<IValueDtoMapper> ValueMappers() => GeneratedDtos.ValueMappers();

    /// <summary>
    /// One step from every version registered as not current; mapping-decision goes 1 to 2, then 2 to 3.
    /// </summary>
    public IReadOnlyList<IDtoMigration> Migrations() =>
    [
        new ProjectDtoV1ToV2Migration(),
        new ConnectionMemberSetDecisionDtoV1ToV2Migration(),
        new ConnectionToConnectionsDtoV1ToV2Migration(),
        new MappingDecisionDtoV1ToV2Migration(),
        new MappingDecisionDtoV2ToV3Migration(),
        new MappingSignalsDtoV1ToV2Migration(),
    ];
}
