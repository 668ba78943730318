/*
 * Serialized position of a member, version 1. The insertion point and eccentricity reference are
 * plain values, and the begin and end eccentricities are optional nested values.
 */
using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Serialization.Dto.Geometric.Entities;

internal sealed class MemberPositionDto_v1 : ValueDto
{
    public override string TypeId => "member-position";

    public override int Version => 1;

    public InsertionPoints InsertionPoint { get; set; }
    public EccentricityReference EccentricityReference { get; set; }
    public ValueDto? BeginEccentricity { get; set; }
    public ValueDto? EndEccentricity { get; set; }
}
