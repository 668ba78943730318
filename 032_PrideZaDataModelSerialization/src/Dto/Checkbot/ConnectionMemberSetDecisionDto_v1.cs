/*
 * Value record, version 1, for the operator's change of the member set of one nodal connection
 * point: the members added and removed, by source id.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

public sealed class ConnectionMemberSetDecisionDto_v1 : ValueDto
{
    public override string TypeId => "connection-member-set-decision";

    public override int Version => 1;

    /// <summary>Nodal connection point id (source key).</summary>
    public int ConnectionPointNodeId { get; set; }

    public ValueDto? ReferencePoint { get; set; }

    public List<int>? AddedMemberSourceIds { get; set; }

    public List<int>? RemovedMemberSourceIds { get; set; }
}
