namespace PrideZa.DataModel.Serialization.Dto.Source.Physical.Entities;

/// <summary>
/// Stored work plane: its name, a point on the plane and its normal, both nested value records.
/// </summary>
internal sealed class WorkPlaneDto_v1 : EntityDto
{
    public override string TypeId => "work-plane";
    public override int Version => 1;

    public string Name { get; set; }

    public ValueDto PlanePoint { get; set; }

    public ValueDto NormalVector { get; set; }
}
