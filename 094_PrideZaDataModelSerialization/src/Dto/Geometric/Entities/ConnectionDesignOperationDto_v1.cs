/*
 * Serialized form of a connection design operation, the wrapper a ConnectionDesignDto_v1 lists by
 * id; it refers to the wrapped operation by id and keeps its flags and signature as plain values.
 */
namespace PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

internal sealed class ConnectionDesignOperationDto_v1 : EntityDto
{
    public override string TypeId => "connection-design-operation";

    public override int Version => 1;

    /// <summary>Recorded <c>Operation</c> reference: the wrapped operation.</summary>
    public Guid? Operation { get; set; }
    public int SourceId { get; set; }
    public string? OriginalModelId { get; set; }
    public bool IsUserEdited { get; set; }
    public bool IsUserAdded { get; set; }
    public string? BaselineSignature { get; set; }
    public bool IsGenerated { get; set; }
}
