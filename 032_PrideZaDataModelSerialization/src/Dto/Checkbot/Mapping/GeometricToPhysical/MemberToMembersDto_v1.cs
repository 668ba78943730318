/*
 * Record for one geometric member and the physical members it came from, version 1.
 */
#nullable enable

using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToPhysical;

internal sealed class MemberToMembersDto_v1 : EntityDto
{
    public override string TypeId => "member-to-members";

    public override int Version => 1;

    public List<Guid>? PhysicalMembers { get; set; }

    public Guid? GeometricMember { get; set; }
}
