/*
 * Value record, version 1, for the role the operator chose for one source member, with the
 * connection points it is continuous and switched at.
 */
#nullable enable

using System;
using System.Collections.Generic;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot;

public sealed class MemberRoleDecisionDto_v1 : ValueDto
{
    public override string TypeId => "member-role-decision";

    public override int Version => 1;

    public int SourceMemberId { get; set; }

    public ConnectedElementRole Role { get; set; }

    public List<int>? ContinuousConnectionPointIds { get; set; }

    public List<int>? SwitchedConnectionPointIds { get; set; }
}
