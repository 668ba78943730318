/*
 * Record, version 2, for a geometric connection and what it was created from: version 1 with the
 * flag telling whether the merge lists are valid added.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical;

internal sealed class ConnectionToConnectionsDto_v2 : EntityDto
{
    public override string TypeId => "connection-to-connections";

    public override int Version => 2;

    public Guid? GeometricConnection { get; set; }

    public List<Guid>? MemberIds { get; set; }

    public List<Guid>? StructuralMemberIds { get; set; }

    public List<Guid>? ManufacturingComponentIds { get; set; }

    public int OriginalConnectionPointId { get; set; }

    public int OriginalConnectionPointNodeId { get; set; }

    public List<int>? MergedFromNodeIds { get; set; }

    public List<ValueDto>? MergedFromReferencePoints { get; set; }

    /// <summary>Whether the merged node ids and reference points are valid.</summary>
    public bool MergedByFeaNode { get; set; }
}
