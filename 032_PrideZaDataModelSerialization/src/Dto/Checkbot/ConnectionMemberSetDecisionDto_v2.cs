/*
 * Value record, version 2, for the operator's change of the member set of one nodal connection
 * point: version 1 with the member source ids connection detection found added.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

public sealed class ConnectionMemberSetDecisionDto_v2 : ValueDto
{
    public override string TypeId => "connection-member-set-decision";

    public override int Version => 2;

    /// <summary>Nodal connection point id (source key).</summary>
    public int ConnectionPointNodeId { get; set; }

    public ValueDto? ReferencePoint { get; set; }

    public List<int>? AddedMemberSourceIds { get; set; }

    public List<int>? RemovedMemberSourceIds { get; set; }

    /// <summary>Member source ids connection detection found when the decision was made.</summary>
    public List<int>? DetectedMemberSourceIds { get; set; }
}
