/*
 * Serialized form, version 1, of a member end normalization value under TypeId
 * member-end-normalization. Every field is a plain copy, and the counterpart is held by name
 * rather than by id.
 */
using PrideZa.DataModel.Geometric.Entities;

namespace PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

internal sealed class MemberEndNormalizationDto_v1 : ValueDto
{
    public override string TypeId => "member-end-normalization";

    public override int Version => 1;

    public MemberEndNormalizationOutcome Outcome { get; set; }
    public bool Applied { get; set; }
    public double Move { get; set; }
    public double AxisGap { get; set; }
    public string? CounterpartName { get; set; }
    public double Limit { get; set; }
}
