namespace PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

internal sealed class MemberDto_v1 : EntityDto
{
    public override string TypeId => "geometric-member";

    public override int Version => 1;

    public string? Name { get; set; }
    /// <summary>The ids of the member's segments, in order.</summary>
    public List<Guid>? Segments { get; set; }
    public double RotationX { get; set; }
    public bool MirrorY { get; set; }
    /// <summary>Recorded <c>StartNormalization</c> nested value; null when no normalization ran.</summary>
    public ValueDto? StartNormalization { get; set; }
    /// <summary>Recorded <c>EndNormalization</c> nested value; null when no normalization ran.</summary>
    public ValueDto? EndNormalization { get; set; }
}
