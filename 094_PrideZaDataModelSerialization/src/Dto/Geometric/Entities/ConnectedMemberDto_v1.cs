/*
 * Serialized form, version 1, of a connected member under the type id "connected-member"; the
 * member it stands for is kept as an id, not nested.
 */
using PrideZa.DataModel.Connection.Geometry;

namespace PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

internal sealed class ConnectedMemberDto_v1 : EntityDto
{
    public override string TypeId => "connected-member";

    public override int Version => 1;

    public bool IsContinuous { get; set; }
    public bool IsBearing { get; set; }
    public int OrderInTopology { get; set; }
    public MemberModelType ModelType { get; set; }
    /// <summary>Recorded <c>Member</c> reference.</summary>
    public Guid? Member { get; set; }
}
