/*
 * Converts a WorkPlane entity to and from its version 1 record. The name is copied, while the
 * plane point and normal vector go through the context's value conversion. WireReferences has
 * nothing to attach, because this entity holds no references to other entities.
 */
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Generated;

internal sealed class WorkPlaneMapper : IEntityDtoMapper<
        WorkPlane,
        WorkPlaneDto_v1
    >
{
    public string TypeId => "work-plane";
    public int Version => 1;
    public Type DomainType => typeof(WorkPlane);
    public Type DtoType => typeof(WorkPlaneDto_v1);

    public WorkPlaneDto_v1 ToDto(
        WorkPlane source,
        IDtoCaptureContext context
    )
    {
        return new WorkPlaneDto_v1
        {
            Id = source.Id,
            Name = source.Name,
            PlanePoint = context.ToValueDto(source.PlanePoint),
            NormalVector = context.ToValueDto(source.NormalVector),
        };
    }

    public WorkPlane ToDomain(
        WorkPlaneDto_v1 source,
        IDtoRestoreContext context
    )
    {
        // Name is required: a null name throws DtoFormatException with the type id in the message.
        // PlanePoint and NormalVector are read as typed values.
        return new WorkPlane
        {
            Id = source.Id,
            Name = source.Name ?? throw new DtoFormatException("'work-plane' is missing the required member 'Name'."),
            PlanePoint = DtoRead.Value<global::PrideZa.DataModel.Common.Geometry3D.Point3D>(context, source.PlanePoint, "work-plane", "PlanePoint"),
            NormalVector = DtoRead.Value<global::PrideZa.DataModel.Common.Geometry3D.Vector3D>(context, source.NormalVector, "work-plane", "NormalVector"),
        };
    }

    public void WireReferences(
        WorkPlane entity,
        WorkPlaneDto_v1 source
    )
    {
    }
}
