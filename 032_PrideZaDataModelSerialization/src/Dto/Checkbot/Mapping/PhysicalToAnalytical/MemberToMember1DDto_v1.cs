/*
 * Record for one physical member and its segment-to-element mappings, version 1.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.PhysicalToAnalytical;

internal sealed class MemberToMember1DDto_v1 : EntityDto
{
    public override string TypeId => "member-to-member-1d";

    public override int Version => 1;

    public Guid? PhysicalMember { get; set; }

    public List<Guid>? SegmentsToElements { get; set; }
}
