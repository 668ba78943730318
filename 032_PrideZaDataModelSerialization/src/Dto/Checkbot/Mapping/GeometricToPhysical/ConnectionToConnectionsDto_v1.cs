/*
 * Record, version 1, for a geometric connection and the members, structural members and
 * manufacturing components it was created from, with the source connections merged into it.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical;

internal sealed class ConnectionToConnectionsDto_v1 : EntityDto
{
    public override string TypeId => "connection-to-connections";

    public override int Version => 1;

    public Guid? GeometricConnection { get; set; }

    public List<Guid>? MemberIds { get; set; }

    public List<Guid>? StructuralMemberIds { get; set; }

    public List<Guid>? ManufacturingComponentIds { get; set; }

    public int OriginalConnectionPointId { get; set; }

    public int OriginalConnectionPointNodeId { get; set; }

    public List<int>? MergedFromNodeIds { get; set; }

    public List<ValueDto>? MergedFromReferencePoints { get; set; }
}
