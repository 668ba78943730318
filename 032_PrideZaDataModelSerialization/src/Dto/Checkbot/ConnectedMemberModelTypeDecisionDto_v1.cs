/*
 * Value record for one decision on how a connected member is modelled at a nodal connection point.
 * The decision is keyed by the node id and by the member's source id, both plain integers rather
 * than entity ids, and it holds an optional nested reference point.
 */
#nullable enable

using System;
using PrideZa.DataModel.Connection.Geometry;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

public sealed class ConnectedMemberModelTypeDecisionDto_v1 : ValueDto
{
    public override string TypeId => "connected-member-model-type-decision";

    public override int Version => 1;

    /// <summary>Nodal connection point id (source key).</summary>
    public int ConnectionPointNodeId { get; set; }

    /// <summary>Optional reference point override for this decision.</summary>
    public ValueDto? ReferencePoint { get; set; }

    /// <summary>Connected member source id (source key).</summary>
    public int MemberSourceId { get; set; }

    /// <summary>Chosen model type.</summary>
    public MemberModelType ModelType { get; set; }
}
