using PrideZa.DataModel.Common.Entities;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Materials.Welding;
using PrideZa.DataModel.Serialization.Dto.Common.Entities;

namespace PrideZa.DataModel.Serialization.Dto.Common;

internal sealed class NameTableMprlReferenceMapper : IValueDtoMapper<NameTableMprlReference, NameTableMprlReferenceDto_v1>
{
    public string TypeId => "name-table-mprl-reference";
    public int Version => 1;
    public Type ValueType => typeof(NameTableMprlReference);
    public Type DtoType => typeof(NameTableMprlReferenceDto_v1);

    /// <summary>
    /// Both directions copy the two members one to one. The context is unused because the reference
    /// holds no nested values.
    /// </summary>
    public NameTableMprlReferenceDto_v1 ToDto(NameTableMprlReference source, IDtoCaptureContext context) =>
        new() { DatabaseTableUniqueId = source.DatabaseTableUniqueId, Name = source.Name };

    public NameTableMprlReference ToDomain(NameTableMprlReferenceDto_v1 source, IDtoRestoreContext context) =>
        new() { DatabaseTableUniqueId = source.DatabaseTableUniqueId, Name = source.Name };
}

internal sealed class UserCssReferenceMapper : IValueDtoMapper<UserCssReference, UserCssReferenceDto_v1>
{
    public string TypeId => "user-css-reference";
    public int Version => 1;
    public Type ValueType => typeof(UserCssReference);
    public Type DtoType => typeof(UserCssReferenceDto_v1);

    /// <summary>
    /// As with the name-table reference, both members are copied one to one and the context is not
    /// used.
    /// </summary>
    public UserCssReferenceDto_v1 ToDto(UserCssReference source, IDtoCaptureContext context) =>
        new() { UniqueElementId = source.UniqueElementId, IsGeneralCss = source.IsGeneralCss };

    public UserCssReference ToDomain(UserCssReferenceDto_v1 source, IDtoRestoreContext context) =>
        new() { UniqueElementId = source.UniqueElementId, IsGeneralCss = source.IsGeneralCss };
}

internal sealed class NodeMapper : IEntityDtoMapper<Node, NodeDto_v1>
{
    public string TypeId => "node";
    public int Version => 1;
    public Type DomainType => typeof(Node);
    public Type DtoType => typeof(NodeDto_v1);

    public NodeDto_v1 ToDto(Node source, IDtoCaptureContext context) =>
        new() { Id = source.Id, Name = source.Name, Position = source.Position is null ? null : context.ToValueDto(source.Position) };

    public Node ToDomain(NodeDto_v1 source, IDtoRestoreContext context) => new()
    {
        Id = source.Id,
        Name = source.Name,
        Position = DtoRead.ValueOrNull<Point3D>(context, source.Position, TypeId, "Position"),
    };

    /// <summary>
    /// A node refers to no other entity, so there is nothing to wire. The empty body still fills
    /// the entity mapper's contract.
    /// </summary>
    public void WireReferences(Node entity, NodeDto_v1 source)
    {
    }
}

/// <summary>
/// Weld data refers to its welding material by id; an unset material is written as null and left unset on restore.
/// </summary>
internal sealed class WeldDataMapper : IEntityDtoMapper<WeldData, WeldDataDto_v1>
{
    public string TypeId => "weld-data";
    public int Version => 1;
    public Type DomainType => typeof(WeldData);
    public Type DtoType => typeof(WeldDataDto_v1);

    public WeldDataDto_v1 ToDto(WeldData source, IDtoCaptureContext context) =>
        new() { Id = source.Id, Size = source.Size, Type = source.Type, Material = source.MaterialOrNull()?.Id };

    /// <summary>
    /// Material is not set here. WireReferences sets it afterwards from the id recorded in
    /// source.Material.
    /// </summary>
    public WeldData ToDomain(WeldDataDto_v1 source, IDtoRestoreContext context) => new() { Id = source.Id, Size = source.Size, Type = source.Type };

    public void WireReferences(WeldData entity, WeldDataDto_v1 source)
    {
        if (source.Material is { } materialId)
        {
            // The reference is set from the id, the member name "Material" and the type
            // MaterialWelding, not from a restored material. A DTO with no id leaves the reference
            // untouched.
            entity.SetReferenceById("Material", materialId, typeof(MaterialWelding));
        }
    }
}

internal sealed class IntermittentWeldDataMapper : IEntityDtoMapper<IntermittentWeldData, IntermittentWeldDataDto_v1>
{
    public string TypeId => "intermittent-weld-data";
    public int Version => 1;
    public Type DomainType => typeof(IntermittentWeldData);
    public Type DtoType => typeof(IntermittentWeldDataDto_v1);

    /// <summary>
    /// Copies the same weld members as WeldDataMapper, plus Length, Gap, BeginOffset and EndOffset.
    /// A change to the shared weld members has to be made in both mappers.
    /// </summary>
    public IntermittentWeldDataDto_v1 ToDto(IntermittentWeldData source, IDtoCaptureContext context) => new()
    {
        Id = source.Id,
        Size = source.Size,
        Type = source.Type,
        Material = source.MaterialOrNull()?.Id,
        Length = source.Length,
        Gap = source.Gap,
        BeginOffset = source.BeginOffset,
        EndOffset = source.EndOffset,
    };

    /// <summary>
    /// As in WeldDataMapper, Material is left out here and set later in WireReferences.
    /// </summary>
    public IntermittentWeldData ToDomain(IntermittentWeldDataDto_v1 source, IDtoRestoreContext context) => new()
    {
        Id = source.Id,
        Size = source.Size,
        Type = source.Type,
        Length = source.Length,
        Gap = source.Gap,
        BeginOffset = source.BeginOffset,
        EndOffset = source.EndOffset,
    };

    public void WireReferences(IntermittentWeldData entity, IntermittentWeldDataDto_v1 source)
    {
        // The same wiring as WeldDataMapper: the welding material is restored only when an id was
        // recorded.
        if (source.Material is { } materialId)
        {
            entity.SetReferenceById("Material", materialId, typeof(MaterialWelding));
        }
    }
}
